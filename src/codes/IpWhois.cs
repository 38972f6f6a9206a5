using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Text;
using System.Linq;

namespace security.codes
{
    /// <summary>
    /// Queries a registry WHOIS service on TCP port 43 and either returns the raw reply or picks
    /// labelled fields out of it with the patterns below.
    /// </summary>
    public class IpWhois
    {
        // IP 주소 유형에 따른 WHOIS 서버 매핑
        private readonly Dictionary<string, string> RirWhoisServers = new Dictionary<string, string>
        {
            { "apnic", "whois.apnic.net" },
            { "arin", "whois.arin.net" },
            { "ripe", "whois.ripe.net" },
            { "lacnic", "whois.lacnic.net" },
            { "afrinic", "whois.afrinic.net" }
        };

        // 다양한 WHOIS 서버의 출력 형식을 파싱하기 위한 정규식 패턴
        private readonly Dictionary<string, string> RegexPatterns = new Dictionary<string, string>
        {
            { "country", @"^(Country|국가|Ctry|country-code):\s*(.+)" },
            { "address", @"^(Address|주소|street|descr):\s*(.+)" },
            { "city", @"^(City|도시):\s*(.+)" },
            { "state", @"^(State|Province|도):\s*(.+)" },
            { "postalcode", @"^(Postal Code|Zip Code|post-code):\s*(.+)" },
            { "orgname", @"^(OrgName|organization|organisation|registrant):\s*(.+)" },
            { "email", @"^(Registrant Email|Tech Email|Admin Email|Abuse Contact|abuse-mailbox|e-mail):\s*([a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+\.[a-zA-Z]{2,})" },
            { "netname", @"^(NetName|netname):\s*(.+)" },
            { "cidr", @"^(CIDR|inetnum):\s*(.+)" }
        };

        /// <summary>
        /// IP 주소에 대한 WHOIS 정보를 조회하고 파싱합니다.
        /// </summary>
        /// <param name="ipAddress">조회할 IP 주소</param>
        /// <returns>파싱된 WHOIS 정보 딕셔너리 (실패 시 Status가 Fail이고 Error에 사유가 담김)</returns>
        public Dictionary<string, string> GetIpWhoisInfo(string ipAddress)
        {
            // Status starts as Fail, so every early return carries it and only a parsed country
            // turns it into Success.
            var result = new Dictionary<string, string>();
            result["Status"] = "Fail";

            // IP 주소 유효성 검증
            if (!IPAddress.TryParse(ipAddress, out IPAddress parsedIp))
            {
                result["Error"] = "유효하지 않은 IP 주소입니다.";
                return result;
            }

            // 적절한 WHOIS 서버 선택 (현재는 APNIC 서버를 항상 시도하도록 간단하게 구현)
            string targetWhoisServer = "";
            // Every branch currently picks the apnic entry; a key missing from RirWhoisServers
            // would throw KeyNotFoundException here.
            if (ipAddress.StartsWith("203.") || ipAddress.StartsWith("1.")) // 예시: 한국/동아시아
            {
                targetWhoisServer = RirWhoisServers["apnic"];
            }
            else if (ipAddress.StartsWith("192.0.2.") || ipAddress.StartsWith("104.")) // 예시: 북미
            {
                targetWhoisServer = RirWhoisServers["apnic"];
            }
            else // 기본적으로 APNIC 시도
            {
                targetWhoisServer = RirWhoisServers["apnic"];
            }


            // WHOIS 서버 쿼리
            string whoisRawOutput = QueryWhoisServer(targetWhoisServer, ipAddress);

            // QueryWhoisServer reports every failure as text beginning with "WHOIS 서버 연결", so this
            // check catches timeout, connect and socket errors alike. A real reply that contains
            // "만료" is also treated as a failure.
            if (string.IsNullOrEmpty(whoisRawOutput) || whoisRawOutput.Contains("WHOIS 서버 연결") || whoisRawOutput.Contains("만료"))
            {
                result["Error"] = whoisRawOutput; // 오류 메시지 또는 "만료" 텍스트 그대로 반환
                return result;
            }

            // WHOIS 출력 파싱
            foreach (var pattern in RegexPatterns)
            {
                // Multiline lets ^ match at each line start, so a label counts only at the
                // beginning of a line. Only the first match per key is kept, so later lines with
                // the same label are ignored.
                Match match = Regex.Match(whoisRawOutput, pattern.Value, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                if (match.Success)
                {
                    // Group 1 is the label alternation; group 2 holds the value after the colon.
                    result[pattern.Key] = match.Groups[2].Value.Trim();
                }
            }

            // 결과 확인
            if (result.ContainsKey("country")) // 국가 정보가 파싱되었는지 확인
            {
                result["Status"] = "Success";
            }
            else
            {
                result["Error"] = "만기일이 아닌 IP 주소 WHOIS 정보이므로 '만기일 정보를 찾을 수 없습니다.'라고 표시될 수 있습니다. 또는 파싱 실패.";
            }

            return result;
        }

        /// <summary>
        /// Returns the raw reply text, or an error message as plain text, without parsing it.
        /// </summary>
        public string GetIpWhoisInfostring(string ipAddress)
        {
            // IP 주소 유효성 검증
            if (!IPAddress.TryParse(ipAddress, out IPAddress parsedIp))
            {
                return "유효하지 않은 IP 주소입니다.";
            }

            // 적절한 WHOIS 서버 선택 (현재는 APNIC 서버를 항상 시도하도록 간단하게 구현)
            string targetWhoisServer = "";
            if (ipAddress.StartsWith("203.") || ipAddress.StartsWith("1.")) // 예시: 한국/동아시아
            {
                targetWhoisServer = RirWhoisServers["apnic"];
            }
            else if (ipAddress.StartsWith("192.0.2.") || ipAddress.StartsWith("104.")) // 예시: 북미
            {
                targetWhoisServer = RirWhoisServers["apnic"];
            }
            else // 기본적으로 APNIC 시도
            {
                targetWhoisServer = RirWhoisServers["apnic"];
            }


            // WHOIS 서버 쿼리
            string whoisRawOutput = QueryWhoisServer(targetWhoisServer, ipAddress);

            if (string.IsNullOrEmpty(whoisRawOutput) || whoisRawOutput.Contains("WHOIS Server 연결 오류") || whoisRawOutput.Contains("만료"))
            {
                // Error text and a normal reply both come back unchanged, so the caller cannot
                // tell them apart by type.
                return whoisRawOutput; // 오류 메시지 또는 "만료" 텍스트 그대로 반환
            }
            return whoisRawOutput;
        }

        /// <summary>
        /// 지정된 WHOIS 서버에 쿼리를 보냅니다.
        /// </summary>
        /// <param name="whoisServer">WHOIS 서버 주소 (예: whois.apnic.net)</param>
        /// <param name="query">조회할 IP 주소 또는 도메인</param>
        /// <returns>WHOIS 서버의 원시 응답 문자열</returns>
        private string QueryWhoisServer(string whoisServer, string query)
        {
            int whoisPort = 43; // WHOIS는 TCP 43번 포트 사용
            int timeoutMs = 5000; // 5초 타임아웃

            try
            {
                using (TcpClient client = new TcpClient())
                {
                    client.SendTimeout = timeoutMs;
                    client.ReceiveTimeout = timeoutMs;

                    // 비동기 연결 시도 후 동기 대기
                    IAsyncResult asyncResult = client.BeginConnect(whoisServer, whoisPort, null, null);
                    System.Threading.WaitHandle waitHandle = asyncResult.AsyncWaitHandle;
                    try
                    {
                        // The wait is capped at timeoutMs (5 seconds) so an unreachable server
                        // cannot block the caller indefinitely.
                        if (!asyncResult.AsyncWaitHandle.WaitOne(TimeSpan.FromMilliseconds(timeoutMs), false))
                        {
                            client.Close();
                            return $"WHOIS 서버 연결 타임아웃: {whoisServer}";
                        }
                        // EndConnect rethrows any connect error as an exception, which the catch
                        // blocks below turn into message text.
                        client.EndConnect(asyncResult);
                    }
                    finally
                    {
                        waitHandle.Close();
                    }

                    if (!client.Connected)
                        return $"WHOIS 서버 연결 실패: {whoisServer}";


                    using (NetworkStream stream = client.GetStream())
                    using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                    using (StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false))) // BOM 없이: 서버는 질의 앞의 BOM 을 읽지 못한다
                    {
                        // WriteLine ends the query with a line terminator, which the server needs
                        // before it replies.
                        writer.WriteLine(query); // WHOIS 서버에 쿼리 전송
                        writer.Flush();

                        StringBuilder responseBuilder = new StringBuilder();
                        char[] buffer = new char[1024];
                        int bytesRead;
                        // Reads until the server closes the connection. A single read that waits
                        // longer than ReceiveTimeout throws, and the general catch turns that into
                        // an error string.
                        while ((bytesRead = reader.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            responseBuilder.Append(buffer, 0, bytesRead);
                        }
                        return responseBuilder.ToString();
                    }
                }
            }
            catch (SocketException se)
            {
                // This must come before the general catch; otherwise the compiler rejects it as
                // unreachable. The socket error code is kept in the message for diagnosis.
                return $"WHOIS 서버 연결 오류 (Socket): {se.Message} (Code: {se.ErrorCode})";
            }
            catch (Exception ex)
            {
                return $"WHOIS 서버 연결 오류: {ex.Message}";
            }
        }

        public void tain(string[] args)
        {
        }
    }
}
