/*
 * Plain row of adjustment data: store, product codes, description, piece count, and unit and total
 * cost, all freely settable.
 */
namespace Seguro.Shared.Dto.FormatoAjustes
{
    public class FormatoAjusteExcelDto
    {
        public int IdFormatoAjustes { get; set; } = 0;
        /// <summary>
        /// The null! initializer only silences nullable warnings; the property still starts null
        /// until a caller sets it.
        /// </summary>
        public string StoreNumber { get; set; } = null!;
        public string? SKU { get; set; }
        public string UPC { get; set; } = null!;
        public string Descripcion { get; set; } = null!;
        public int Pzas { get; set; }
        public decimal CostoUnitario { get; set; }
        /// <summary>
        /// Stored as its own value and not computed from Pzas and CostoUnitario here, so callers
        /// must keep the two consistent.
        /// </summary>
        public decimal CostoTotal { get; set; }
    }
}
