/*
 * Adds, finds and removes Windows Firewall rules by name through the WindowsFirewallHelper
 * library. An added rule allows inbound TCP on one port, only from the local subnet and only for
 * the given executable. Lookups use SingleOrDefault, so two rules with the same name make both
 * GetFirewallRule and RemoveFirewallRule throw InvalidOperationException; a missing name gives
 * null and removal is skipped.
 */
using System.Linq;
using WindowsFirewallHelper;
using WindowsFirewallHelper.Addresses;

namespace SelroLor.Utils.OS
{
    public class FirewallHelper
    {
        public static void AddFirewallRule(string name, int port, string exePath)
        {
            IFirewallRule firewallRule = FirewallManager.Instance.CreatePortRule(
                name,
                FirewallAction.Allow,
                (ushort)port,
                FirewallProtocol.TCP);

            LocalSubnet localSubnet = new LocalSubnet();

            firewallRule.Direction = FirewallDirection.Inbound;
            firewallRule.RemoteAddresses = new IAddress[] { localSubnet };
            firewallRule.ApplicationName = exePath;

            FirewallManager.Instance.Rules.Add(firewallRule);
        }

        public static void RemoveFirewallRule(string name)
        {
            var rule = GetFirewallRule(name);
            if (rule != null)
            {
                FirewallManager.Instance.Rules.Remove(rule);
            }
        }

        public static IFirewallRule GetFirewallRule(string name)
        {
            return FirewallManager.Instance.Rules.SingleOrDefault(r => r.Name == name);
        }
    }
}
