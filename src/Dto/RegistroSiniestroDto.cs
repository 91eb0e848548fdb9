/*
 * Describes a claim and the records around it: the claim with creator and modifier stamps,
 * timeline entries, requested documents with their upload and review details, links from a claim
 * to its types, and a review row joining document data with the claim's Folio. Records link by
 * ids: a detail points to IdDocumentoSiniestro, which points to IdSiniestro.
 * DocumentoSiniestroDetalleDto can also be built from a JSON string; the rest are plain carriers.
 */
namespace Seguro.Shared.Dto
{
    public class RegistroSiniestroDto
    {
        public int IdSiniestro { get; set; }

        /// <summary>
        /// IdTienda is optional but IdTiendaAD is not, so an unset IdTiendaAD reads as 0.
        /// </summary>
        public int? IdTienda { get; set; }

        public int IdTiendaAD { get; set; }

        public string? Descripcion { get; set; }

        public string? DescripcionCorta { get; set; }

        public int IdUsuarioCreo { get; set; }
        public string NombreCreo { get; set; } = null!;

        public DateTime FechaCreacion { get; set; }

        public DateTime FechaSiniestro { get; set; }

        public int IdUsuarioModifico { get; set; }
        public string NombreModifico { get; set; } = null!;

        public DateTime FechaModificacion { get; set; }

        //Nuevos campos a agregar por SP 202308
        public bool AgregarProductos { get; set; }
        /// <summary>
        /// Three independent flags; nothing here stops Concluido being true while Dictaminado is
        /// false.
        /// </summary>
        public bool Dictaminado { get; set; }
        public bool Concluido { get; set; }
        public string? Folio { get; set; }
        /// <summary>
        /// A single type id, while SiniestroTipoSiniestroDto rows allow several types per claim.
        /// </summary>
        public int IdTipoSiniestro { get; set; }
    }

    /// <summary>
    /// Same shape as ObservacionesDto except the user's name is called UsuarioStr, so mapping
    /// between them renames that field.
    /// </summary>
    public class TimeLineDto
    {
        public int IdTimeLine { get; set; }

        public int IdSiniestro { get; set; }

        public int IdUsuario { get; set; }
        public string? UsuarioStr { get; set; } = null!;

        public string Detalle { get; set; } = null!;

        public DateTime Fecha { get; set; }
    }

    public class DocumentoSiniestroDetalleDto
    {
        public int IdDocumentoSiniestroDetalle { get; set; }
        public int IdDocumentoSiniestro { get; set; }
        public DateTime FechaSolicitud { get; set; }
        public DateTime FechaLimite { get; set; }
        public DateTime? FechaCarga { get; set; }
        public int Intento { get; set; }
        public bool Cargado { get; set; }
        public DateTime? FechaRevision { get; set; }
        public bool Aprobado { get; set; }
        public string? Path { get; set; }
        public string? ObservacionArea { get; set; }
        public string? ObservacionSeguro { get; set; }
        public string? NombreDocumento { get; set; }
        public bool Multiple { get; set; }

        public DocumentoSiniestroDetalleDto() { }
        /// <summary>
        /// Expects a JSON object whose "value" member holds the record with camelCase keys, e.g.
        /// {"value":{"idDocumentoSiniestroDetalle":7,"idDocumentoSiniestro":3,...}}. Invalid JSON
        /// makes Parse throw, and a missing "value" or a missing required key makes the read or
        /// cast throw.
        /// </summary>
        public DocumentoSiniestroDetalleDto(string cadena)
        {
            var valores = Newtonsoft.Json.Linq.JObject.Parse(cadena)["value"];
            IdDocumentoSiniestroDetalle = (int)valores["idDocumentoSiniestroDetalle"];
            IdDocumentoSiniestro = (int)valores["idDocumentoSiniestro"];
            FechaSolicitud = (DateTime)valores["fechaSolicitud"];
            FechaLimite = (DateTime)valores["fechaLimite"];
            // The ?. operator makes a missing key give null instead of an exception, and a key
            // present with JSON null also gives null through ToObject.
            FechaCarga = valores["fechaCarga"]?.ToObject<DateTime?>();
            Cargado = (bool)valores["cargado"];
            FechaRevision = valores["fechaRevision"]?.ToObject<DateTime?>();
            Aprobado = (bool)valores["aprobado"];
            // Casting to string? yields null for both a missing key and a JSON null.
            ObservacionArea = (string?)valores["observacionArea"];
            ObservacionSeguro = (string?)valores["observacionSeguro"];
            NombreDocumento = (string?)valores["nombreDocumento"];
        }
    }

    public class DocumentoSiniestroDto
    {
        public int IdDocumentoSiniestro { get; set; }
        public int IdCatDocumento { get; set; }
        public int IdSiniestro { get; set; }
        public string? nomDocumento { get; set; }
    }

    public class SeguimientoProcedenteDto : ProcedenteDto
    {
        public string? DescripcionLarga { get; set; }
        public string CatRamoSiniestroDescripcion { get; set; } = null!;
        public string CatEstatusProcedenteDescripcion { get; set; } = null!;

    }

    public class SiniestroTipoSiniestroDto {
        public int IdSiniestroTipoSiniestro { get; set; }

        public int IdSiniestro { get; set; }

        public int IdCatTipoSiniestro { get; set; }
        public string? nombreTipoSiniestro { get; set; }

    }

    public class TemplateDocSiniestroDto
    {
        public List<SiniestroTipoSiniestroDto>? SiniestroTipoSiniestroDto { get; set; }
        public List<DocumentoSiniestroDto>? DocumentoSiniestroDto { get; set; }

        /// <summary>
        /// Both lists start empty, so callers can Add without a null check; a deserializer that
        /// reads JSON null can still set them to null.
        /// </summary>
        public TemplateDocSiniestroDto()
        {
            SiniestroTipoSiniestroDto = new List<SiniestroTipoSiniestroDto>();
            DocumentoSiniestroDto = new List<DocumentoSiniestroDto>();
        }
    }

    public class ValidaDocumentoSegurosDto
    {
        public int IdDocumentoSiniestroDetalle { get; set; }
        public int IdDocumentoSiniestro { get; set; }
        public int IdSiniestro { get; set; }
        public string Folio { get; set; }
        public string DescripcionSiniestro { get; set; }
        public string Documento { get; set; }
        public DateTime FechaSolicitud { get; set; }
        public DateTime FechaLimite { get; set; }
        public DateTime? FechaCarga { get; set; }
        public DateTime? FechaRevision { get; set; }
        public bool Cargado { get; set; }
        public int Intento { get; set; }
        public bool Aprobado { get; set; }
        public string? ObservacionSeguro { get; set; }
        public string? path { get; set; }
    }
}
