/*
 * Holds a dated Celsius reading and derives Fahrenheit; 20 C gives 32 + (int)35.997 = 67.
 */
namespace Seguro.Shared
{
    public class WeatherForecast
    {
        public DateOnly Date { get; set; }

        public int TemperatureC { get; set; }

        public string? Summary { get; set; }

        public int TemperatureF => 32 + (int)(TemperatureC / 0.5556);
    }
}
