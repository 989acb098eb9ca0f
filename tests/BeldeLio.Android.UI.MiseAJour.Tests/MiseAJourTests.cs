/*
 * Copies the service's Donnees.xml to a temporary file with the MettreAJourApplication parameter's
 * value turned to true, runs ServiceBeldeLio.exe under mono on port 8734 with that copy, and waits
 * for its listening line before starting the app on the device harness. The screen is then polled
 * until a toast appears. The test passes only if that toast is the out-of-date-version text, and
 * the service process is killed whatever the outcome.
 */
using System;
using System.Diagnostics;
using System.IO;
using BeldeLio.Core.Traductions;
using BeldeLio.Device;
using Xunit;

namespace BeldeLio.Android.UI.MiseAJour.Tests
{
    // The app's start when the service says the app must be updated (MettreAJourApplication served true).
    public class MiseAJourTests
    {
        [Fact]
        public void AServedUpdateFlagShowsVersionPasAJour()
        {
            var dossier = AppDomain.CurrentDomain.BaseDirectory;
            var donnees = Path.Combine(Path.GetTempPath(), "beldelio-miseajour.xml");
            // The search text must match the serialized parameter exactly, including element order
            // and ParametreId 2. If it does not match, Replace changes nothing, the app still sees
            // false, and the test fails on the toast rather than here.
            File.WriteAllText(donnees, File.ReadAllText(Path.Combine(dossier, "Donnees.xml")).Replace(
                "MettreAJourApplication</p:Nom><p:ParametreId>2</p:ParametreId><p:Valeur>false",
                "MettreAJourApplication</p:Nom><p:ParametreId>2</p:ParametreId><p:Valeur>true"));
            // Program.Main takes the port as its first argument and the data file as its second,
            // so this run does not use 8731 and does not read the Donnees.xml next to the
            // executable.
            var service = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(dossier, "ServiceBeldeLio.exe") + "\" 8734 \"" + donnees + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                // Blocks until the service prints its listening line, which Main writes only after
                // ServiceHost.Open. If the process ends first, ReadLine returns null and Contains
                // throws.
                while (!service.StandardOutput.ReadLine().Contains("listening on")) { }
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal));

                var device = AndroidDevice.Start(Path.Combine(dossier, "BeldeLio.Android.UI.dll"));

                var ecran = device.Screen();
                // Up to 20 waits of 500 ms, about ten seconds in all, stopping at the first screen
                // that shows any toast.
                for (int i = 0; i < 20 && !ecran.Contains("toast:"); i++) ecran = device.Run("wait 500");
                Assert.Contains("toast: " + StringsFr.VERSION_PAS_A_JOUR, ecran);
            }
            finally
            {
                // Runs in finally so that no service is left holding port 8734 after a failed
                // assertion.
                service.Kill();
            }
        }
    }
}
