/*
 * Stores Models_db rows through an async SQLite connection that creates the table when
 * constructed. Update and delete find the row by primary key, so they first overwrite the passed
 * object's ID with the given id.
 */
using SQLite;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace XTxT.MySQLite
{
    public class SQLiteConnection
    {
        private readonly SQLiteAsyncConnection sQ;

        public SQLiteConnection(string dbPath)
        {
            sQ = new SQLiteAsyncConnection(dbPath, storeDateTimeAsTicks: true);
            // Blocks until the table exists, so later calls never run against a missing table.
            sQ.CreateTableAsync<Models_db>().Wait();
        }

        public Task<List<Models_db>> GetModelsAsync() =>
            sQ.Table<Models_db>().ToListAsync();

        /// <summary>
        /// Yields null when no row has this id.
        /// </summary>
        public Task<Models_db> GetModelAsync(int id) =>
            sQ.Table<Models_db>().Where(i => i.ID == id).FirstOrDefaultAsync();

        /// <summary>
        /// AutoIncrement means the database assigns ID; the returned int is the inserted row count.
        /// </summary>
        public Task<int> SaveModel(Models_db Model) => sQ.InsertAsync(Model);

        public Task<int> UpdateModel(Models_db Model, int Id)
        {
            Model.ID = Id;
            // Returns the number of rows changed, which is zero when no row has this id.
            return sQ.UpdateAsync(Model);
        }

        public Task<int> DeleteModel(Models_db Model, int Id)
        {
            Model.ID = Id;
            return sQ.DeleteAsync(Model);
        }
    }

    public class Models_db
    {

        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }

        [MaxLength(23)]
        public string Name_Model { get; set; }

        [MaxLength(23)]
        public string With { get; set; }

        [MaxLength(437)]
        public string Car_Ori { get; set; }

        [MaxLength(437)]
        public string Car_Modi { get; set; }

        public Models_db() { }
		public Models_db(string name, string with, string car_ori, string car_modi)
        {
            Name_Model = name;
            With = with;
            Car_Ori = car_ori;
            Car_Modi = car_modi;
        }
    }
}
