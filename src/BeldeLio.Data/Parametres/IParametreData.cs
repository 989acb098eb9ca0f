/*
 * Declares the parameter data contract: a synchronous fetch, a completion event and a handler with
 * the EventHandler signature.
 */
using System;
using System.Collections.Generic;
using BeldeLio.Core.Parametres;

namespace BeldeLio.Data.Parametres
{
    public interface IParametreData
    {
        event EventHandler OnGetParametresCompleted;
        List<ParametreMobile> GetParametres();
        void GetParametresCompleted(object sender, EventArgs e);
    }
}
