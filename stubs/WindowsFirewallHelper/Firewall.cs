// A plain stand-in for the WindowsFirewallHelper library, written for this project: firewall rules kept in a list in
// this process instead of the operating system's firewall.
using System.Collections.Generic;
using WindowsFirewallHelper.Addresses;

namespace WindowsFirewallHelper
{
    public enum FirewallAction
    {
        Block = 0,
        Allow = 1,
    }

    public enum FirewallDirection
    {
        Inbound = 1,
        Outbound = 2,
    }

    /// <summary>IP protocol of a rule.</summary>
    public sealed class FirewallProtocol
    {
        public static readonly FirewallProtocol TCP = new FirewallProtocol(6);

        public FirewallProtocol(int protocolNumber) { ProtocolNumber = protocolNumber; }

        public int ProtocolNumber { get; }
    }

    public interface IFirewallRule
    {
        string Name { get; set; }

        FirewallAction Action { get; set; }

        FirewallDirection Direction { get; set; }

        FirewallProtocol Protocol { get; set; }

        ushort[] LocalPorts { get; set; }

        IAddress[] RemoteAddresses { get; set; }

        string ApplicationName { get; set; }
    }

    public interface IFirewall
    {
        ICollection<IFirewallRule> Rules { get; }

        IFirewallRule CreatePortRule(string name, FirewallAction action, ushort portNumber, FirewallProtocol protocol);
    }

    public class FirewallRule : IFirewallRule
    {
        public string Name { get; set; }

        public FirewallAction Action { get; set; }

        public FirewallDirection Direction { get; set; } = FirewallDirection.Inbound;

        public FirewallProtocol Protocol { get; set; }

        public ushort[] LocalPorts { get; set; }

        public IAddress[] RemoteAddresses { get; set; }

        public string ApplicationName { get; set; }
    }

    /// <summary>The one firewall of the process; a rule counts once added to Rules.</summary>
    public class FirewallManager : IFirewall
    {
        public static IFirewall Instance { get; } = new FirewallManager();

        public ICollection<IFirewallRule> Rules { get; } = new List<IFirewallRule>();

        public IFirewallRule CreatePortRule(string name, FirewallAction action, ushort portNumber, FirewallProtocol protocol) =>
            new FirewallRule { Name = name, Action = action, Protocol = protocol, LocalPorts = new[] { portNumber } };
    }
}

namespace WindowsFirewallHelper.Addresses
{
    /// <summary>An address a rule applies to.</summary>
    public interface IAddress
    {
    }

    /// <summary>Any address of the local subnet.</summary>
    public class LocalSubnet : IAddress
    {
    }
}
