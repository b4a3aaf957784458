/*
 * Pairs a calculation's inputs with its product list and an email address.
 */
using System.Collections.Generic;

namespace GalreLia.Shared.ViewModels
{
    public class CalculationResult
    {
        public CalculationEntry Entry { get; set; }
        public List<PRProduct> Products { get; set; }
        public string Email { get; set; }


    }
}
