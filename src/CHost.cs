/// <summary>An address and port, as the UDP socket wrapper sends to and receives from.</summary>
public class CHost
{
    string m_Ip = string.Empty;
    int m_Port;

    public string getIp() { return m_Ip; }
    public int getPort() { return m_Port; }
    public void setIp(string ip) { m_Ip = ip; }
    public void setPort(int port) { m_Port = port; }
}
