namespace security
{
    /// <summary>
    /// One netstat row. ToString gives the shape that the patterns in textBox4 and textBox5 read.
    /// </summary>
    public class ProcessSocketInfo
    {
        public string Protocol { get; set; }
        public string LocalAddress { get; set; }
        public int LocalPort { get; set; }
        public string RemoteAddress { get; set; }
        public int RemotePort { get; set; }
        public string State { get; set; }
        public int ProcessId { get; set; }
        public string ProcessName { get; set; }

        public override string ToString()
        {
            return $"{Protocol} {LocalAddress}:{LocalPort} {RemoteAddress}:{RemotePort} {State} {ProcessId} {ProcessName}";
        }
    }
}
