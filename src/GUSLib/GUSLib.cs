/*
 * Looks up one entity in the BIR registry service by its NIP and returns the search result as an
 * XML string. The method logs in to get a session id and attaches it as an HTTP header. It runs
 * the search, then fetches one full report chosen by the result's SilosID and Typ. The seat
 * locality and street from that report are copied back into the search XML. Any failure that
 * escapes the inner handlers is turned into a string starting with "ERR:", so callers check that
 * prefix instead of catching exceptions.
 */
using System;
using System.Linq;

using System.Xml;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using cis.BIR.PUBL._2014._07.DataContract;

namespace GUSLib
{
    public class GUSLib
    {
        /// <summary>
        /// Returns either XML with a VFPData root or an "ERR:" string. The login, header, search
        /// and report calls must run in this order, because the report calls depend on the session
        /// header and on the Regon read from the search result.
        /// </summary>
        [OperationContract]
        public string PytaniePoNIP(string parNIP)
        {
            // Holds the raw search XML and, after any merge, the re-serialised document that is
            // returned.
            string result = "";
            string sid;
            // Starts empty, but the silo check below only reaches the ERR test after a switch case
            // that always assigns it.
            string resultFull = "";

            try
            {
                var remoteAddress = new EndpointAddress(Environment.GetEnvironmentVariable("GUS_BIR_ADRES") ?? "https://wyszukiwarkaregon.stat.gov.pl/wsBIR/UslugaBIRzewnPubl.svc");// adres produkcyjny serwisu
                // Transport mode means HTTPS with no client credentials. The service is instead
                // authorised through the sid header added after login.
                var binding = new WSHttpBinding(SecurityMode.Transport);
                binding.Security.Transport.ClientCredentialType
                                      = HttpClientCredentialType.None;
                binding.MessageEncoding = WSMessageEncoding.Mtom;                      // typ kodowania – MTOM

                UslugaBIRzewnPublClient client = new UslugaBIRzewnPublClient(binding, remoteAddress);
                // The session id returned here is needed for every later call and is passed to
                // Wyloguj at the end.
                sid = client.Zaloguj("YOUR-USER-KEY");

                //add sid to header
                var scope = new OperationContextScope(client.InnerChannel);
                // Inside the scope, OperationContext.Current refers to this client's channel, so
                // storing the property there makes the following calls on client send the sid
                // header.
                var httpRequestProperty = new HttpRequestMessageProperty();
                httpRequestProperty.Headers.Add("sid", sid);           //tutaj wrzucamy identyfikator sesji dla operacji, którą chcemy wykonać
                OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = httpRequestProperty;

                ParametryWyszukiwania p = new ParametryWyszukiwania();
                p.Nip = parNIP;
                // The search returns XML text rather than a typed object, so every field below is
                // read by XPath after string clean-up.
                result = client.DaneSzukaj(p);

                string RegonLink;
                if (result.Contains("RegonLink")) // są szczególne przypadki, gdy firma działała w 2 województwach
                {
                    // The length adds 12, which is the length of "</RegonLink>", so the closing
                    // tag is included. For example, if "<RegonLink" is at 100 and "</RegonLink" at
                    // 150, the cut is 62 characters, from 100 through 161. Only the first
                    // occurrence is removed.
                    RegonLink = result.Substring(result.IndexOf("<RegonLink"), result.IndexOf("</RegonLink") - result.IndexOf("<RegonLink") + 12);
                    result = result.Replace(RegonLink, "");
                    // Joins the line left behind by the removal so no blank line remains after
                    // Regon.
                    result = result.Replace("</Regon>" + Environment.NewLine, "</Regon>"); //pomijamy pozostałą pustą linię
                }
                // Renaming the root does not affect the lookups below, because "//" XPath searches
                // the whole document regardless of the root name.
                result = result.Replace("<root>", "<VFPData>");
                result = result.Replace("</root>", "</VFPData>");
                XmlDocument xmlResult = new XmlDocument();
                xmlResult.LoadXml(result);
                // SelectSingleNode returns the first match. If a node is missing, it returns null,
                // and the resulting exception ends in the outer catch as an "ERR:" string.
                string SilosID = xmlResult.SelectSingleNode("//SilosID").InnerText;
                string Typ = xmlResult.SelectSingleNode("//Typ").InnerText;
                string Regon = xmlResult.SelectSingleNode("//Regon").InnerText;

                // Other SilosID values skip the full report, and the search XML is returned with
                // only the clean-up above.
                if (SilosID == "1" || SilosID == "2" || SilosID == "3" || SilosID == "4")
                {
                    switch (SilosID)
                    {
                        case "1": // CEIDG
                            {
                                try
                                {
                                    // Each silo maps to a different report name, and its fields
                                    // share the fiz_ prefix read below.
                                    resultFull = client.DanePobierzPelnyRaport(Regon, "PublDaneRaportDzialalnoscFizycznejCeidg");
                                }
                                catch (Exception e)
                                {
                                    // A failed report fetch is stored as an ERR-prefixed string
                                    // instead of being thrown. The merge is then skipped, and the
                                    // unmodified search result is still returned.
                                    resultFull = "ERR:PublDaneRaportDzialalnoscFizycznejCeidg-" + e.Message.ToString() + " wew:" + (e.InnerException != null ? e.InnerException.ToString() : "");
                                }
                                break;
                            }
                        case "2": //rolnik
                            {
                                try
                                {
                                    resultFull = client.DanePobierzPelnyRaport(Regon, "PublDaneRaportDzialalnoscFizycznejRolnicza");
                                }
                                catch (Exception e)
                                {
                                    resultFull = "ERR:PublDaneRaportDzialalnoscFizycznejRolnicza-" + e.Message.ToString() + " wew:" + (e.InnerException != null ? e.InnerException.ToString() : "");
                                }
                                break;
                            }
                        case "3": //Pozostala
                            {
                                try
                                {
                                    resultFull = client.DanePobierzPelnyRaport(Regon, "PublDaneRaportDzialalnoscFizycznejPozostala");
                                }
                                catch (Exception e)
                                {
                                    resultFull = "ERR:PublDaneRaportDzialalnoscFizycznejPozostala-" + e.Message.ToString() + " wew:" + (e.InnerException != null ? e.InnerException.ToString() : "");
                                }
                                break;
                            }
                        case "4": //KRUPGN
                            {
                                try
                                {
                                    resultFull = client.DanePobierzPelnyRaport(Regon, "PublDaneRaportDzialalnoscFizycznejWKrupgn");
                                }
                                catch (Exception e)
                                {
                                    resultFull = "ERR:PublDaneRaportDzialalnoscFizycznejWKrupgn-" + e.Message.ToString() + " wew:" + (e.InnerException != null ? e.InnerException.ToString() : "");
                                }
                                break;
                            }
                    }
                    // Only the first three characters are compared. A report shorter than three
                    // characters makes Substring throw into the outer catch.
                    if (resultFull.Substring(0, 3) != "ERR")
                    {
                        XmlDocument xmlResultFull = new XmlDocument();
                        xmlResultFull.LoadXml(resultFull);
                        string fiz_adSiedzMiejscowosc_Nazwa = xmlResultFull.SelectSingleNode("//fiz_adSiedzMiejscowosc_Nazwa").InnerText;
                        string fiz_adSiedzUlica_Nazwa = xmlResultFull.SelectSingleNode("//fiz_adSiedzUlica_Nazwa").InnerText;
                        // An empty street name is treated as absent. In that case no building or
                        // unit number is appended and the search result's street is left unchanged.
                        if (fiz_adSiedzUlica_Nazwa.Length > 0)//łączenie z numerem budynku
                        {
                            // Street, building and unit are combined. For example, "Długa", "5"
                            // and "3" give "Długa 5/3". An empty building number gives "Długa "
                            // with a trailing space and no unit.
                            fiz_adSiedzUlica_Nazwa = fiz_adSiedzUlica_Nazwa + " " + xmlResultFull.SelectSingleNode("//fiz_adSiedzNumerNieruchomosci").InnerText;
                            // The unit is appended only when both the building number and the unit
                            // are non-empty, so no text such as "Długa /3" is produced.
                            if (xmlResultFull.SelectSingleNode("//fiz_adSiedzNumerNieruchomosci").InnerText.Length > 0 && xmlResultFull.SelectSingleNode("//fiz_adSiedzNumerLokalu").InnerText.Length > 0)//łączenie z numerem lokalu
                            {
                                fiz_adSiedzUlica_Nazwa = fiz_adSiedzUlica_Nazwa + "/" + xmlResultFull.SelectSingleNode("//fiz_adSiedzNumerLokalu").InnerText;
                            }
                        }

                        if (xmlResult.SelectSingleNode("//Miejscowosc").InnerText != fiz_adSiedzMiejscowosc_Nazwa)
                        {
                            XmlNode node;
                            node = xmlResult.SelectSingleNode("//Miejscowosc");
                            // FirstChild.Value rewrites the existing text node. If the Miejscowosc
                            // element is empty, FirstChild is null and the outer catch handles it.
                            // The street below uses InnerText, which also works on an empty
                            // element.
                            node.FirstChild.Value = fiz_adSiedzMiejscowosc_Nazwa;
                        }
                        if (fiz_adSiedzUlica_Nazwa.Length > 0)
                        {
                            XmlNode node;
                            node = xmlResult.SelectSingleNode("//Ulica");
                            node.InnerText = fiz_adSiedzUlica_Nazwa;
                        }
                        // Serialises the edited search document back into result. LoadXml dropped
                        // insignificant whitespace, so the returned text loses the original line
                        // breaks.
                        result = xmlResult.InnerXml;
                    }
                }
                // This is a separate if, not an else. If the silo branch also merged, this branch
                // reads from the already-edited xmlResult and rewrites result again.
                if (Typ == "P")
                {
                    try
                    {
                        // The legal-entity report follows the same merge steps as the silo branch,
                        // using praw_ field names.
                        resultFull = client.DanePobierzPelnyRaport(Regon, "PublDaneRaportPrawna");
                    }
                    catch (Exception e)
                    {
                        resultFull = "ERR:PublDaneRaportPrawna-" + e.Message.ToString() + " wew:" + (e.InnerException != null ? e.InnerException.ToString() : "");
                    }
                    // Like the silo branch, a failed fetch leaves the search result unchanged.
                    if (resultFull.Substring(0, 3) != "ERR")
                    {
                        XmlDocument xmlResultFull = new XmlDocument();
                        xmlResultFull.LoadXml(resultFull);
                        string praw_adSiedzMiejscowosc_Nazwa = xmlResultFull.SelectSingleNode("//praw_adSiedzMiejscowosc_Nazwa").InnerText;
                        string praw_adSiedzUlica_Nazwa = xmlResultFull.SelectSingleNode("//praw_adSiedzUlica_Nazwa").InnerText;
                        if (praw_adSiedzUlica_Nazwa.Length > 0)//łączenie z numerem budynku
                        {
                            praw_adSiedzUlica_Nazwa = praw_adSiedzUlica_Nazwa + " " + xmlResultFull.SelectSingleNode("//praw_adSiedzNumerNieruchomosci").InnerText;
                            if (xmlResultFull.SelectSingleNode("//praw_adSiedzNumerNieruchomosci").InnerText.Length > 0 && xmlResultFull.SelectSingleNode("//praw_adSiedzNumerLokalu").InnerText.Length > 0)//łączenie z numerem lokalu
                            {
                                praw_adSiedzUlica_Nazwa = praw_adSiedzUlica_Nazwa + "/" + xmlResultFull.SelectSingleNode("//praw_adSiedzNumerLokalu").InnerText;
                            }
                        }

                        if (xmlResult.SelectSingleNode("//Miejscowosc").InnerText != praw_adSiedzMiejscowosc_Nazwa)
                        {
                            XmlNode node;
                            node = xmlResult.SelectSingleNode("//Miejscowosc");
                            node.FirstChild.Value = praw_adSiedzMiejscowosc_Nazwa;
                        }
                        if (praw_adSiedzUlica_Nazwa.Length > 0)
                        {
                            XmlNode node;
                            node = xmlResult.SelectSingleNode("//Ulica");
                            node.InnerText = praw_adSiedzUlica_Nazwa;
                        }
                        result = xmlResult.InnerXml;
                    }
                }
                // The local-unit report follows the same merge steps, using lokpraw_ field names.
                if (Typ == "LP")
                {
                    try
                    {
                        resultFull = client.DanePobierzPelnyRaport(Regon, "PublDaneRaportLokalnaPrawnej");
                    }
                    catch (Exception e)
                    {
                        resultFull = "ERR:PublDaneRaportLokalnaPrawnej-" + e.Message.ToString() + " wew:" + (e.InnerException != null ? e.InnerException.ToString() : "");
                    }
                    // Like the silo branch, a failed fetch leaves the search result unchanged.
                    if (resultFull.Substring(0, 3) != "ERR")
                    {
                        XmlDocument xmlResultFull = new XmlDocument();
                        xmlResultFull.LoadXml(resultFull);
                        string lokpraw_adSiedzMiejscowosc_Nazwa = xmlResultFull.SelectSingleNode("//lokpraw_adSiedzMiejscowosc_Nazwa").InnerText;
                        string lokpraw_adSiedzUlica_Nazwa = xmlResultFull.SelectSingleNode("//lokpraw_adSiedzUlica_Nazwa").InnerText;
                        if (lokpraw_adSiedzUlica_Nazwa.Length > 0)//łączenie z numerem budynku
                        {
                            lokpraw_adSiedzUlica_Nazwa = lokpraw_adSiedzUlica_Nazwa + " " + xmlResultFull.SelectSingleNode("//lokpraw_adSiedzNumerNieruchomosci").InnerText;
                            if (xmlResultFull.SelectSingleNode("//lokpraw_adSiedzNumerNieruchomosci").InnerText.Length > 0 && xmlResultFull.SelectSingleNode("//lokpraw_adSiedzNumerLokalu").InnerText.Length > 0)//łączenie z numerem lokalu
                            {
                                lokpraw_adSiedzUlica_Nazwa = lokpraw_adSiedzUlica_Nazwa + "/" + xmlResultFull.SelectSingleNode("//lokpraw_adSiedzNumerLokalu").InnerText;
                            }
                        }

                        if (xmlResult.SelectSingleNode("//Miejscowosc").InnerText != lokpraw_adSiedzMiejscowosc_Nazwa)
                        {
                            XmlNode node;
                            node = xmlResult.SelectSingleNode("//Miejscowosc");
                            node.FirstChild.Value = lokpraw_adSiedzMiejscowosc_Nazwa;
                        }
                        if (lokpraw_adSiedzUlica_Nazwa.Length > 0)
                        {
                            XmlNode node;
                            node = xmlResult.SelectSingleNode("//Ulica");
                            node.InnerText = lokpraw_adSiedzUlica_Nazwa;
                        }
                        result = xmlResult.InnerXml;
                    }
                }
                // Ends the session opened by Zaloguj, using the same sid.
                client.Wyloguj(sid);
            }
            catch (Exception e)
            {
                // Unlike the inner handlers, which append the full InnerException text, this one
                // appends only the inner exception's message.
                result = "ERR:" + e.Message.ToString() + " wew:" + (e.InnerException != null ? e.InnerException.Message.ToString() : "");
            }
        
            // Callers receive either the search or merged XML, or an "ERR:"-prefixed diagnostic
            // string.
            return result;
        }
    }
}
