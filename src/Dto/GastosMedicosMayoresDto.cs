/*
 * Two flat records for insured-person rows, each with names, a policy, registration dates, a
 * Vigencia flag, a file Path and a load timestamp; neither type has behaviour.
 */
namespace Seguro.Shared.Dto
{
    public class SeguroGastosMedicosMayoresDto 
    {

        /// <summary>
        /// The type carries two integer ids, this one and Id; nothing here relates them to each
        /// other.
        /// </summary>
        public int IdSeguroGastosMedicosMayores { get; set; }
        public string? Razon { get; set; }
        public int Id { get; set; }
        public string Unico { get; set; } = null!;
        public string Poliza { get; set; } = null!;
        public string ApellidoPaterno { get; set; } = null!;
        public string? ApellidoMaterno { get; set; }
        public string Nombre { get; set; } = null!;
        public int? Edad { get; set; }
        public DateTime DeAlta { get; set; }
        /// <summary>
        /// DeBaja is nullable while DeAlta is not, so a row with no end date has DeBaja null.
        /// </summary>
        public DateTime? DeBaja { get; set; }
        public string? Parentesco { get; set; }
        public int? Certificado { get; set; }
        public bool? Vigencia { get; set; }
        public string? Path { get; set; }
        public DateTime FechaCarga { get; set; }
    }
    public class SeguroVidumDto { 
        public int IdSeguroVida { get; set; }
        public string? NombreCompleto { get; set; }
        /// <summary>
        /// Poliza is an int here but a string in SeguroGastosMedicosMayoresDto, so code handling
        /// both needs a conversion.
        /// </summary>
        public int Poliza { get; set; }
        public decimal? Agrupador { get; set; }
        public string? Subgrupo { get; set; }
        public string? Pagador { get; set; }
        public int NoEmpleado { get; set; }
        public string? Nombre2 { get; set; }
        public string ApellidoPaterno { get; set; }
        public string? ApellidoMaterno { get; set; }
        public bool? Consentimiento { get; set; }
        public DateTime? FechaConsentimiento { get; set; }
        public bool? Vigencia { get; set; }
        public string? Path { get; set; }
        public DateTime FechaCarga { get; set; }
    }
}
