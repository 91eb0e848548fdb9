/*
 * TiendumDto holds a branch's ids, number, name, address and two contacts. TiendaDatosGralDto
 * inherits it and adds Compania and Estado text beside the inherited IdCatCompania and IdCatEstado
 * ids.
 */
namespace Seguro.Shared.Dto
{
    public class TiendaDatosGralDto:TiendumDto
    {
        public string Compania { get; set; }
        public string Estado { get; set; }
    }
    public class TiendumDto
    {
        public int IdTienda { get; set; }

        public int IdCatCompania { get; set; }
        public int IdCatEstado { get; set; }

        /// <summary>
        /// NoSucursal is an int and NoSucursalStr a separate nullable string; neither is derived
        /// from the other here.
        /// </summary>
        public int NoSucursal { get; set; }
        public string? NoSucursalStr { get; set; } = null!;
        public string? NombreSucursal { get; set; } = null!;

        public string? Domicilio { get; set; }

        public string? ReferenciaUbicacion { get; set; }


        public string? NombreContacto1 { get; set; }

        public string? NoContacto1 { get; set; }

        public string? CorreoContacto1 { get; set; }

        public string? NombreContacto2 { get; set; }

        public string? NoContacto2 { get; set; }

        public string? CorreoContacto2 { get; set; }

        public DateTime? FechaAlta { get; set; }
    }
}
