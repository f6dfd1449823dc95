// Stand-in for the licence library (libreg, Hardware): reads this machine's network (MAC) address and
// turns text into bits. It checks no licence; AutoRun only reads the address and sets MCP/EXC.
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;

public class Hardware
{
	static Hardware instance;

	public static Hardware Instance
	{
		get
		{
			if (instance == null)
				instance = new Hardware();
			return instance;
		}
	}

	public string MacAddress { get; private set; }

	// The first working, non-loopback interface with a hardware address; empty if there is none.
	public void prepareMacAddr()
	{
		NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces()
			.Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Any(b => b != 0))
			.OrderBy(n => n.OperationalStatus == OperationalStatus.Up ? 0 : 1)
			.FirstOrDefault();
		MacAddress = nic == null ? string.Empty
			: string.Join(":", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("x2")));
	}
}

public class libreg
{
	public string MCP;
	public string EXC;

	public string GetFixAddress()
	{
		if (Hardware.Instance.MacAddress == null)
			Hardware.Instance.prepareMacAddr();
		return Hardware.Instance.MacAddress;
	}

	// Each byte of the text as eight binary digits: "AZ" -> "0100000101011010".
	public string convert2Bin(string s)
	{
		StringBuilder bits = new StringBuilder();
		foreach (byte b in Encoding.UTF8.GetBytes(s))
			bits.Append(System.Convert.ToString(b, 2).PadLeft(8, '0'));
		return bits.ToString();
	}
}
