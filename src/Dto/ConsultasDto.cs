/*
 * Plain data carriers for query results: a timeline note tied to a claim id and a user, a
 * flattened per-claim summary row with text values and nullable amounts, and two file records
 * carrying a name and a Motivo. Nothing here validates or computes; every value comes from whoever
 * fills the object.
 */
namespace Seguro.Shared.Dto
{
    public class ObservacionesDto
    {
        public int IdTimeLine { get; set; }

        public int IdSiniestro { get; set; }

        public int IdUsuario { get; set; }
        /// <summary>
        /// Declared nullable yet initialised with null!, so the value stays null until set; Detalle
        /// below is typed non-nullable but also starts as null for the same reason.
        /// </summary>
        public string? UserDisplayName { get; set; } = null!;

        public string Detalle { get; set; } = null!;

        public DateTime Fecha { get; set; }
    }
    /// <summary>
    /// One row per claim with catalogue values already given as text (TipoSiniestro, RamoSiniestro,
    /// Estatus) instead of ids; Anio is stored on its own and is not derived from FechaSiniestro
    /// here.
    /// </summary>
    public class TotalSiniestrosDto {
        public string? Folio { get; set; }
        public int IdSiniestro { get; set; }

        public string? Siniestro { get; set; }

        public string? TipoSiniestro { get; set; }
        public string? RamoSiniestro { get; set; }
        public string? CC { get; set; }
        public string? Tienda { get; set; }
        public string? SucursalTransporteUsuario { get; set; }
        public string? Sucursal { get; set; }
        public DateTime FechaSiniestro { get; set; }
        public int Anio { get; set; }
        /// <summary>
        /// Every amount is a nullable decimal; a LINQ Sum over a column of these skips null entries
        /// instead of failing.
        /// </summary>
        public decimal? MontoReal { get; set; }
        public decimal? MontoReclamado { get; set; }
        public string? Moneda { get; set; }
        public decimal? MontoReclamadoAjustado { get; set; }
        public decimal? Deducible { get; set; }
        public decimal? Subrogacion { get; set; }
        public decimal? Recuperado { get; set; }
        public decimal? EstimadoRecuperacion { get; set; }
        public decimal? RecuperadoAFavorTipoCambio { get; set; }
        public decimal? RecuperadoDiferenciaTipoCambio { get; set; }
        public decimal? Rechazo { get; set; }
        public DateTime? FechaEstimadaRecuperacion { get; set; }
        public DateTime? Convenio { get; set; }
        public DateTime? FechaPago { get; set; }
        public string? Estatus { get; set; }
        public string? Observaciones { get; set; }

    }
    public class CertificadoDto {
        public string? NombreArchivo { get; set; }
        public bool Subio { get; set; }
        public string Motivo { get; set; }
    }

    public class ConsentimientoDto
    {
        public string? NombreArchivo { get; set; }
        public string Motivo { get; set; }
    }
}
