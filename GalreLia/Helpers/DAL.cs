/*
 * Stores calculation entries and their products in SQLite through an async connection obtained
 * from the Xamarin.Forms dependency service. InitializeTableBasic has to run before the other
 * methods so both tables exist. Saving stamps the entry with a new GUID that each product carries
 * as ParentGUID. Reading rejoins products to entries by that key, newest entry first. Deleting
 * removes the entry and the product rows passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


namespace GalreLia.Helpers
{
    public class DAL
    {
        SQLite.SQLiteAsyncConnection database;

        public DAL()
        {
            database = Xamarin.Forms.DependencyService.Get<ISQLite>().GetConnection();
            
        }

        public async Task InitializeTableBasic()
        {
            await database.CreateTableAsync<GalreLia.Shared.ViewModels.CalculationEntry>();
            await database.CreateTableAsync<GalreLia.Shared.ViewModels.PRProduct>();
        }

        static object locker = new object();

        public async Task SaveCalculationResult(GalreLia.Shared.ViewModels.CalculationEntry entry, List<GalreLia.Shared.ViewModels.PRProduct> products)
        {
            // Hyphens are stripped, so the key is 32 hex characters.
            string guid = Guid.NewGuid().ToString().Replace("-", "");
            entry.GUID = guid;
            // Stored as UTC; GetCalculationResults sorts on this value.
            entry.CreatedOn = DateTime.UtcNow;
            await database.InsertAsync(entry);
            foreach (var product in products)
            {
                // Links the product to its entry so GetCalculationResults can find it.
                product.ParentGUID = guid;
                product.GUID = Guid.NewGuid().ToString().Replace("-", "");
                await database.InsertAsync(product);
            }
        }

        public async Task<List<GalreLia.Shared.ViewModels.CalculationResult>> GetCalculationResults()
        {
            List<GalreLia.Shared.ViewModels.CalculationResult> result = new List<Shared.ViewModels.CalculationResult>();


            List<GalreLia.Shared.ViewModels.CalculationEntry> entries = await database.Table<GalreLia.Shared.ViewModels.CalculationEntry>().OrderByDescending(i => i.CreatedOn).ToListAsync();
            foreach(GalreLia.Shared.ViewModels.CalculationEntry entry in entries)
            {
                // Runs one query per entry, so N entries cost N+1 queries.
                List<GalreLia.Shared.ViewModels.PRProduct> products = await database.Table<GalreLia.Shared.ViewModels.PRProduct>().Where(p => p.ParentGUID == entry.GUID).ToListAsync();

                GalreLia.Shared.ViewModels.CalculationResult res = new Shared.ViewModels.CalculationResult() { Entry = entry, Products = products };
                result.Add(res);
            }                                    
            
            return result;
        }

        public async Task DelCalculationResult(GalreLia.Shared.ViewModels.CalculationEntry entry, List<GalreLia.Shared.ViewModels.PRProduct> products)
        {
            await database.DeleteAsync(entry);

            // Only the products given are deleted; rows sharing the entry's GUID but absent from
            // the list stay.
            foreach (var product in products)
            {
                await database.DeleteAsync(product);
            }
        }
    }
}
