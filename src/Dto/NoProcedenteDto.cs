/*
 * Records what is attached to a claim id: NoProcedenteDto and ProcedenteDto each hold a Folio and
 * a FechaDictamen, and ProcedenteDto adds nullable amounts, recovery dates and catalogue ids.
 * FormatoAjusteDto lists item lines for a claim, with a second, nullable group of Costeo fields
 * that has its own creator and modifier stamps.
 */
namespace Seguro.Shared.Dto
{
    public class NoProcedenteDto
    {
        public int IdNoProcedente { get; set; }

        public int IdSiniestro { get; set; }

        public string Folio { get; set; } = null!;

        public decimal Monto { get; set; }

        public string? NoDenuncia { get; set; }

        public string Observaciones { get; set; } = null!;

        public DateTime FechaDictamen { get; set; }
    }
    public class ProcedenteDto
    {
        public int IdProcedente { get; set; }

        public int IdSiniestro { get; set; }

        public string Folio { get; set; }
        public string Siniestro { get; set; }

        /// <summary>
        /// Catalogue ids are raw ints here; SeguimientoProcedenteDto extends this type with the
        /// matching description text.
        /// </summary>
        public int IdCatRamoSiniestro { get; set; }

        public string CC { get; set; }

        public string? SucursalTransporteUsuario { get; set; }
        public decimal? MontoReal { get; set; }

        public decimal? MontoReclamado { get; set; }

        public decimal? MontoReclamadoAjustado { get; set; }

        public decimal? Deducible { get; set; }

        /// <summary>
        /// Named SubrogacionCoaseguro here but Subrogacion in TotalSiniestrosDto, so mapping
        /// between the two types needs an explicit assignment.
        /// </summary>
        public decimal? SubrogacionCoaseguro { get; set; }

        public decimal? EstimadoRecuperacion { get; set; }

        public DateTime? FechaEstimadaRecuperacion { get; set; }

        public decimal? Recuperado { get; set; }

        public DateTime? Convenio { get; set; }

        public DateTime? FechaPago { get; set; }

        public int IdCatEstatusProcedente { get; set; }

        public DateTime? AvisoEntregaSiniestro { get; set; }

        public DateTime FechaDictamen { get; set; }
    }

    public class FormatoAjusteDto
    {
        public int IdFormatoAjustes { get; set; }

        public int IdSiniestro { get; set; }

        public string SKU { get; set; } = null!;

        public string? UPC { get; set; }

        public string Descripcion { get; set; } = null!;

        public int Pzas { get; set; }

        public decimal CostoUnitario { get; set; }

        /// <summary>
        /// Stored, not computed: nothing here ties it to Pzas times CostoUnitario, so 3 pieces at
        /// 10.50 show 31.50 only if the producer sets that value.
        /// </summary>
        public decimal CostoTotal { get; set; }

        public int IdUsuarioCreo { get; set; }

        public DateTime FechaCreacion { get; set; }

        public int IdUsuarioModifico { get; set; }

        public DateTime FechaModificacion { get; set; }

        //Nuevos campos Costeo
        public decimal? CosteoCostoUnitario { get; set; }
        public decimal? CosteoPrecioVenta { get; set; }
        /// <summary>
        /// Nullable ints, so an unset value here is distinct from zero.
        /// </summary>
        public int? CosteoImptoFronteriza { get; set; }
        public int? CosteoImptoCentro { get; set; }
        public int? CosteoIdUsuarioCreo { get; set; }
        public DateTime? CosteoFechaCreo { get; set; }
        public int? CosteoIdUsuarioModifico { get; set; }
        public DateTime? CosteoFechaModifico { get; set; }
    }

}
