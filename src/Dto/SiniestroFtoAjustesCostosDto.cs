/*
 * Groups a short claim summary with the Cat* catalogue types and TiendasAD_Dto. Each catalogue has
 * an integer id, a description and an IsActive flag, so inactive entries remain representable and
 * any filtering on IsActive is left to the caller.
 */
namespace Seguro.Shared.Dto
{
    public class SiniestroFtoAjustesCostosDto
    {
        public int IdSiniestro { get; set; }
        public string? Folio { get; set; }

        public string? Descripcion { get; set; }
        public string? DescripcionCorta { get; set; }
        public DateTime FechaCreacion { get; set; }
        public DateTime FechaModificacion { get; set; }
    }
    public class CatAreaDto
    {
        public int IdCatArea { get; set; }

        /// <summary>
        /// Defaults to an empty string rather than null!, so a fresh instance has a usable Area;
        /// UsrADLoggedDto also builds this type from the token's Area claim.
        /// </summary>
        public string Area { get; set; } = string.Empty;

        public bool IsActive { get; set; }

    }
    public class CatCatalogoDto
    {
        public int IdCatCatalogo { get; set; }

        public string? Descripcion { get; set; }

        public bool IsActive { get; set; }
    }
    public class CatCompaniumDto
    {
        public int IdCatCompania { get; set; }

        public string? Descripcion { get; set; }

        public bool IsActive { get; set; }
    }
    public class CatDocumentoDto
    {
        public int IdCatDocumento { get; set; }

        public string? Descripcion { get; set; }

        /// <summary>
        /// Holds both ids and their display text side by side; filling one does not fill the other.
        /// </summary>
        public int IdTipoSiniestro { get; set; }
        public string? TipoSiniestro { get; set; }

        public int IdCatArea { get; set; }

        public string? Area { get; set; }

        public string? sArea { get; set; }
        /// <summary>
        /// Dias is nullable, so no value is distinct from 0.
        /// </summary>
        public int? Dias { get; set; }

        public bool Multiple { get; set; }

        public bool IsActive { get; set; }
    }
    public class CatEstadoDto
    {
        public int IdCatEstado { get; set; }

        public string? Clave { get; set; }

        public string Descripcion { get; set; } = null!;

        public bool IsActive { get; set; }
    }
    public class CatEstatusProcedenteDto
    {
        public int IdCatEstatusProcedente { get; set; }

        public string? Descripcion { get; set; }

        public bool IsActive { get; set; }
    }
    public class CatPerfilDto
    {
        public int IdCatPerfil { get; set; }

        public string Descripcion { get; set; } = null!;

        public bool IsActive { get; set; }
    }
    public class CatRamoSiniestroDto
    {
        public int IdCatRamoSiniestro { get; set; }

        public string Descripcion { get; set; } = null!;

        public bool IsActive { get; set; }
    }
    public class CatTipoSiniestroDto
    {
        public int IdCatTipoSiniestro { get; set; }

        public string? Descripcion { get; set; }

        /// <summary>
        /// UsoTienda and UsoPersonal are separate flags, so a type can have both, either or neither
        /// set.
        /// </summary>
        public bool UsoTienda { get; set; }

        public bool UsoPersonal { get; set; }

        public bool IsActive { get; set; }

    }
    /// <summary>
    /// UsrADLoggedDto deserialises a list of these from the token's Stores claim, so property names
    /// must match that JSON's keys; Newtonsoft matching ignores case.
    /// </summary>
    public class TiendasAD_Dto
    {
        public int IdTiendaAD { get; set; }

        public string? StoreNumber { get; set; }

        public string StoreDisplayName { get; set; } = null!;

        public string StoreMail { get; set; } = null!;

        public string? StoreAddress1 { get; set; }

        public string? StoreAddress2 { get; set; }

        public string? StoreAddress3 { get; set; }

        public string? StoreAddress4 { get; set; }

        public string? StoreCity { get; set; }

        public string? StoreState { get; set; }

        public string? StoreCountry { get; set; }

        public string? StorePostalCode { get; set; }

        public bool IsActive { get; set; }

        public string? Compania { get; set; }
    }
}
