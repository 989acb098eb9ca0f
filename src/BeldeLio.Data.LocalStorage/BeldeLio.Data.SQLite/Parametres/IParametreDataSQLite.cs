/*
 * Contract for the local parameter store: read every stored ParametreMobile, or swap the whole set
 * at once.
 */
using System.Collections.Generic;
using BeldeLio.Core.Parametres;

namespace BeldeLio.Data.SQLite.Parametres
{
    public interface IParametreDataSQLite
    {
        List<ParametreMobile> GetItems();
        /// <summary>
        /// Replaces the cached list.
        /// </summary>
        void SaveItems(List<ParametreMobile> __listeParametres);
    }
}
