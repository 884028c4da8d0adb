using System.Xml;
using Xunit;

namespace GUSLib.Tests
{
    // Runs against the BIR stand-in that stubs/BIR/run.sh starts; the NIPs are those of stubs/BIR/dane.xml.
    public class PytaniePoNIPTests
    {
        /// <summary>
        /// Fails at once on any text not rooted at VFPData, such as an ERR: answer, so every caller
        /// gets a parsed document.
        /// </summary>
        static XmlDocument Pytanie(string nip)
        {
            string wynik = new GUSLib().PytaniePoNIP(nip);
            Assert.StartsWith("<VFPData>", wynik);
            var xml = new XmlDocument();
            xml.LoadXml(wynik);
            return xml;
        }

        [Fact]
        public void Silos1_AdresSiedzibyZRaportu()
        {
            XmlDocument xml = Pytanie("1111111111");
            Assert.Equal("1111111111", xml.SelectSingleNode("/VFPData/dane/Nip").InnerText);
            Assert.Equal("Łomianki", xml.SelectSingleNode("//Miejscowosc").InnerText);
            Assert.Equal("ul. Polna 12/3", xml.SelectSingleNode("//Ulica").InnerText);
        }

        [Theory]
        [InlineData("2222222222", "Jastków", "ul. Sadowa 8/1")]
        [InlineData("3333333333", "Wieliczka", "ul. Mickiewicza 4/2")]
        [InlineData("4444444444", "Borek Stary", "ul. Kościelna 15/6")]
        [InlineData("5555555555", "Sopot", "ul. Bohaterów Monte Cassino 10/5")]
        [InlineData("6666666666", "Luboń", "ul. Żabikowska 21/7")]
        public void KazdySilosITypPobieraSwojRaport(string nip, string miejscowosc, string ulica)
        {
            XmlDocument xml = Pytanie(nip);
            Assert.Equal(miejscowosc, xml.SelectSingleNode("//Miejscowosc").InnerText);
            Assert.Equal(ulica, xml.SelectSingleNode("//Ulica").InnerText);
        }

        [Fact]
        public void RegonLinkUsuniety()
        {
            XmlDocument xml = Pytanie("3333333333");
            Assert.Null(xml.SelectSingleNode("//RegonLink"));
            // Besides RegonLink being absent, Nip must directly follow Regon, so nothing else may
            // be left in its place.
            Assert.Equal("Nip", xml.SelectSingleNode("//Regon").NextSibling.Name);
        }

        [Theory]
        [InlineData("7777777777", "ul. Mariacka 9")] // raport bez numeru lokalu
        [InlineData("8888888888", "Rynek 3")] // krótka nazwa ulicy też dostaje numer budynku
        public void ZasadyUlicy(string nip, string ulica)
        {
            Assert.Equal(ulica, Pytanie(nip).SelectSingleNode("//Ulica").InnerText);
        }

        [Fact]
        public void NieznanyNip_Blad()
        {
            Assert.StartsWith("ERR:", new GUSLib().PytaniePoNIP("9999999999"));
        }
    }
}
