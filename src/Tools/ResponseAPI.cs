/*
 * Wraps an operation's outcome: a new instance starts as a success with an empty message, ToExito
 * stores data and a message, and ToError marks failure without clearing Data.
 */
namespace Seguro.Shared.Tools
{
    public class ResponseAPI<T>
    {
        public ResponseAPI() { 
            this.Success = true;
            this.Message = string.Empty;
        }

        public T? Data { get; set; }
        public string Message { get; set; }
        public bool Success { get; set; }

        public Exception exception { get; set; }

        public void ToExito(T datos, string msg = "") {
            this.Success = true;
            this.Data = datos;
            this.Message = msg;
        }

        public void ToError(string msg = "") {
            this.Success = false;
            this.Message = msg;
        }
        /// <summary>
        /// A null exception sets Message to "Revisión"; otherwise the exception text is appended to
        /// any existing Message, so earlier text is kept.
        /// </summary>
        public void ToError(Exception e) {
            if(e == null) {
                this.Success = false;
                this.Message = "Revisión";
                return;
            }
            this.Success = false;
            this.Message += e.ToString();
        }
    }
}
