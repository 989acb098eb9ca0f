/*
 * Checks the wrappers' completion handlers without calling any service. Each test calls the
 * handler itself with hand-built event args, passing either a result array or a fault, with the
 * wrapper as user state. The wrapper's own On...Completed event must then receive, as its sender,
 * the reply in the shape callers use, or an Exception whose inner exception is the fault.
 */
using System;
using System.Collections.Generic;
using BeldeLio.Data.Service.Parametres;
using BeldeLio.Data.Service.ServiceBeldeLioSOAP;
using BeldeLio.Data.Service.Utilisateurs;
using BeldeLio.SrvMetier.Core.Parametres;
using BeldeLio.SrvMetier.Core.Utilisateurs;
using Xunit;

namespace BeldeLio.Data.Service.Tests
{
    // The wrappers hand the generated client's reply to their own call (its user state) on to their own
    // On...Completed event.
    public class WrapperTests
    {
        /// <summary>
        /// Sets the default service address only when none is given, as ServiceTests does.
        /// </summary>
        public WrapperTests()
        {
            if (Environment.GetEnvironmentVariable("BELDELIO_SERVICE_URL") == null)
                Environment.SetEnvironmentVariable("BELDELIO_SERVICE_URL", "http://127.0.0.1:8731/ServiceSOAPBeldeLio.svc");
        }

        [Fact]
        public void ParametresReplyIsHandedOnAsAList_AndAFaultAsItsException()
        {
            var wrapper = new ParametreDataWCF();
            object received = null;
            wrapper.OnGetParametresCompleted += (sender, e) => received = sender;

            // A one-element array reply must arrive as a List<Parametre> holding that element.
            var reply = new[] { new Parametre { Nom = "VersionApplication", Valeur = "2" } };
            wrapper.GetParametresCompleted(null, new GetParametresCompletedEventArgs(new object[] { reply }, null, false, wrapper));
            var list = Assert.IsType<List<Parametre>>(received);
            Assert.Equal("2", Assert.Single(list).Valeur);

            // When the args carry a fault instead of a result, the sender becomes an Exception
            // wrapping that very fault object.
            var fault = new TimeoutException("no reply");
            wrapper.GetParametresCompleted(null, new GetParametresCompletedEventArgs(null, fault, false, wrapper));
            var error = Assert.IsAssignableFrom<Exception>(received);
            Assert.Same(fault, error.InnerException);
        }

        [Fact]
        public void LoginReplyIsHandedOnAsTheUser_AndAFaultAsItsException()
        {
            var wrapper = new UtilisateurDataWCF();
            object received = null;
            wrapper.OnGetUtilisateurByEmailEtMdpCompleted += (sender, e) => received = sender;

            var user = new Utilisateur { UtilisateurId = 7, Email = "a@b.fr" };
            wrapper.GetUtilisateurByEmailEtMdpCompleted(null, new GetUtilisateurByEmailEtMdpCompletedEventArgs(new object[] { user }, null, false, wrapper));
            // The user reply is handed on as the same instance.
            Assert.Same(user, received);

            // A timeout fault with no result reaches the handler as an Exception too.
            wrapper.GetUtilisateurByEmailEtMdpCompleted(null, new GetUtilisateurByEmailEtMdpCompletedEventArgs(null, new TimeoutException(), false, wrapper));
            Assert.IsAssignableFrom<Exception>(received);
        }
    }
}
