/*
 * SQLite store of ParametreMobile rows: reads come from DataSQLiteBase, and saving replaces every
 * row.
 */
using System.Collections.Generic;
using BeldeLio.Core.Parametres;

namespace BeldeLio.Data.SQLite.Parametres
{
    public class ParametreDataSQLite : DataSQLiteBase<ParametreMobile>, IParametreDataSQLite
    {
        public void SaveItems(List<ParametreMobile> __listeParametres)
        {
            // Delete and insert share one transaction, so a failing insert rolls back the delete
            // and does not leave the table empty.
            _connexion.RunInTransaction(() =>
            {
                _connexion.DeleteAll<ParametreMobile>();
                _connexion.InsertAll(__listeParametres);
            });
        }
    }
}
