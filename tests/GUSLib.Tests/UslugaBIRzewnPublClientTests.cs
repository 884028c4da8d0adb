using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using cis.BIR.PUBL._2014._07.DataContract;
using Xunit;

namespace GUSLib.Tests
{
    // The client's own calls against the BIR stand-in, with the binding that PytaniePoNIP uses.
    public class UslugaBIRzewnPublClientTests
    {
        static UslugaBIRzewnPublClient Klient()
        {
            var binding = new WSHttpBinding(SecurityMode.Transport);
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            binding.MessageEncoding = WSMessageEncoding.Mtom;
            return new UslugaBIRzewnPublClient(binding, new EndpointAddress(Environment.GetEnvironmentVariable("GUS_BIR_ADRES")));
        }

        // Logs in and, while the returned scope is current, sends the session id in the HTTP header "sid".
        static OperationContextScope Sesja(UslugaBIRzewnPublClient klient, out string sid)
        {
            sid = klient.Zaloguj("klucz-testowy");
            // The sid header rides only on calls made while this scope is current, so each test
            // calls the client inside its using block.
            var scope = new OperationContextScope(klient.InnerChannel);
            var httpRequestProperty = new HttpRequestMessageProperty();
            httpRequestProperty.Headers.Add("sid", sid);
            OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = httpRequestProperty;
            return scope;
        }

        [Fact]
        public void Captcha()
        {
            var klient = Klient();
            using (Sesja(klient, out _))
            {
                string kod = Encoding.UTF8.GetString(Convert.FromBase64String(klient.PobierzCaptcha()));
                Assert.True(klient.SprawdzCaptcha(kod));
                Assert.False(klient.SprawdzCaptcha(kod + "x"));
            }
        }

        [Fact]
        public void Parametry()
        {
            var klient = Klient();
            using (Sesja(klient, out string sid))
            {
                Assert.Equal("1", klient.GetValue("StatusSesji"));
                Assert.Equal("Wartość", klient.SetValue("Parametr", "Wartość"));
                Assert.Equal("Wartość", klient.GetValue("Parametr"));
                Assert.True(klient.Wyloguj(sid));
                Assert.Equal("0", klient.GetValue("StatusSesji"));
            }
        }

        [Fact]
        public void KomunikatPoNieznanymNip()
        {
            var klient = Klient();
            using (Sesja(klient, out _))
            {
                // A NIP with no record gives an empty result, and the session keeps a not-found
                // message that the next DaneKomunikat call returns.
                Assert.Equal("", klient.DaneSzukaj(new ParametryWyszukiwania { Nip = "9999999999" }));
                Assert.Contains("Nie znaleziono", klient.DaneKomunikat());
            }
        }
    }
}
