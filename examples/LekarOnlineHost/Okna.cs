using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using LekarOnlineRest;
using LekarOnlineRest.Model;

namespace LekarOnlineHost
{
    /// <summary>Opens the 008 windows the way the host does (WPF: Windows only).</summary>
    public static class Okna
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Otvor(HostDataProvider provider, LekarHost lekar, PacientHost pacient)
        {
            var aplikacia = new System.Windows.Application { ShutdownMode = System.Windows.ShutdownMode.OnExplicitShutdown };

            // 1. patient chat (sign-in, contacts, messages happen inside the view model)
            new Spravy(new SpravyVm(provider, pacient, lekar, false)).ShowDialog();

            // 2. prescription template of the patient
            new SablonyReceptov(new SablonyReceptovVm(provider, pacient, lekar, true)).ShowDialog();

            // 3. invitation with the host's template, 4. without a template
            List<SablonaLiek> lieky = provider.DajSablonuReceptov(pacient).lieky.ToList();
            new Pozvanka(new PozvankaVm(provider, pacient, lekar, lieky, false)).ShowDialog();
            new PozvankaBezSablony(new PozvankaBezSablonyVm(pacient, lekar, true)).ShowDialog();

            aplikacia.Shutdown();
        }
    }
}
