/*
 * One product line in a calculation result, with a ParentGUID string for a parent reference; the
 * constructor starts every instance as a non-header with zero quantity.
 */
using SQLite;

namespace GalreLia.Shared.ViewModels
{
    public class PRProduct
    {
        public PRProduct()
        {
            IsHeader = false;
            Quantity = 0;

        }
        [PrimaryKey]
        public string GUID { get; set; }
        public string ParentGUID { get; set; }
        public string Name { get; set; }
        public decimal Quantity { get; set; }

        /// <summary>
        /// Stored as a plain int rather than the MaterialType enum, so values outside 1–10 are
        /// accepted.
        /// </summary>
        public int MaterialType { get; set; }

        public string Unit { get; set; }

        public bool IsHeader { get; set; }

        /// <summary>
        /// Id is an ordinary column; GUID, not Id, is the primary key.
        /// </summary>
        public int Id { get; set; }
    }
}
