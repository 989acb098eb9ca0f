using System;
using System.Collections.Generic;
using System.IO;
using BeldeLio.Core.SQLite;
using SQLite;

namespace BeldeLio.Data.SQLite
{
    /// <summary>
    /// Members shared by every table of the phone's store. Each instance opens its own connection
    /// to the database file in the app's private folder, and Dispose closes it.
    /// </summary>
    public abstract class DataSQLiteBase<T> : IDisposable where T : class, IEntityBase, new()
    {
        private const string NomFichierBase = "BeldeLio.db3";

        protected SQLiteConnection _connexion;

        protected DataSQLiteBase()
        {
            _connexion = new SQLiteConnection(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), NomFichierBase));
            // sqlite-net reads its own attributes, not BeldeLio.Core.SQLite's: ID becomes the
            // auto-increment key through the flags.
            _connexion.CreateTable<T>(CreateFlags.ImplicitPK | CreateFlags.AutoIncPK);
        }

        /// <summary>
        /// Null when no row has that ID.
        /// </summary>
        public T Get(int __ID)
        {
            return _connexion.Find<T>(__ID);
        }

        public List<T> GetItems()
        {
            return _connexion.Table<T>().ToList();
        }

        /// <summary>
        /// Inserts an item whose ID is 0 (the new key is set on it), updates it otherwise.
        /// </summary>
        public void Save(T __item)
        {
            if (__item.ID != 0)
            {
                _connexion.Update(__item);
            }
            else
            {
                _connexion.Insert(__item);
            }
        }

        public void Delete(T __item)
        {
            _connexion.Delete(__item);
        }

        public void DeleteAllItems()
        {
            _connexion.DeleteAll<T>();
        }

        public void Dispose()
        {
            _connexion.Dispose();
        }
    }
}
