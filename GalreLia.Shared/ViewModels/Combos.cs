/*
 * A key–text row: IdCombo is the unique primary key, ItemCombo its text.
 */
using SQLite;

namespace GalreLia.Shared.ViewModels
{
    public class Combos
    {
        
        [PrimaryKey]
        public string IdCombo { get; set; }
        public string ItemCombo { get; set; }
    }
}
