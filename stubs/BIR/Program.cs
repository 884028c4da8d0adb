// Stand-in for the GUS BIR service (UslugaBIRzewnPubl), not the real one: it answers the
// operations that the library's client calls, over SOAP 1.2 with MTOM, from the made-up
// records in dane.xml.
using System.Collections.Concurrent;
using System.Text;
using System.Xml.Linq;

var app = WebApplication.CreateBuilder(args).Build();
var podmioty = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "dane.xml")).Root!.Elements("podmiot").ToList();
var sesje = new ConcurrentDictionary<string, Sesja>();
XNamespace soap = "http://www.w3.org/2003/05/soap-envelope", wsa = "http://www.w3.org/2005/08/addressing";

// Report name: the Typ and, for Typ F, the silo of the records it serves, and the prefix of its fields.
var raporty = new Dictionary<string, (string Typ, string? SilosID, string Prefiks)>
{
    ["PublDaneRaportDzialalnoscFizycznejCeidg"] = ("F", "1", "fiz"),
    ["PublDaneRaportDzialalnoscFizycznejRolnicza"] = ("F", "2", "fiz"),
    ["PublDaneRaportDzialalnoscFizycznejPozostala"] = ("F", "3", "fiz"),
    ["PublDaneRaportDzialalnoscFizycznejWKrupgn"] = ("F", "4", "fiz"),
    ["PublDaneRaportPrawna"] = ("P", null, "praw"),
    ["PublDaneRaportLokalnaPrawnej"] = ("LP", null, "lokpraw"),
};

string Dane(IEnumerable<XElement> dane) =>
    dane.Any() ? new XElement("root", dane).ToString() : "";

string DaneSzukaj(string nip) =>
    Dane(podmioty.Where(p => (string?)p.Element("Nip") == nip)
        .Select(p => new XElement("dane", p.Elements().Where(e => e.Name != "Siedziba"))));

string DanePobierzPelnyRaport(string regon, string raport)
{
    var p = podmioty.FirstOrDefault(p => (string?)p.Element("Regon") == regon);
    if (p == null || !raporty.TryGetValue(raport, out var r) || (string?)p.Element("Typ") != r.Typ
        || (r.SilosID != null && (string?)p.Element("SilosID") != r.SilosID))
        return "";
    var siedziba = p.Element("Siedziba")!;
    // Only the four seat-address fields come back, named with the report's prefix, while the real
    // service's full reports carry many more fields.
    return Dane(new[] { new XElement("dane",
        new[] { "Miejscowosc_Nazwa", "Ulica_Nazwa", "NumerNieruchomosci", "NumerLokalu" }
            .Select(n => new XElement(r.Prefiks + "_adSiedz" + n, (string?)siedziba.Attribute(n) ?? ""))) });
}

app.MapPost("/wsBIR/UslugaBIRzewnPubl.svc", async (HttpContext ctx) =>
{
    var tekst = await new StreamReader(ctx.Request.Body).ReadToEndAsync();
    var poczatek = tekst.IndexOf("<s:Envelope");
    var koperta = XElement.Parse(tekst[poczatek..(tekst.IndexOf("</s:Envelope>") + "</s:Envelope>".Length)]);
    var akcja = koperta.Element(soap + "Header")!.Element(wsa + "Action")!.Value;
    var operacja = koperta.Element(soap + "Body")!.Elements().First();
    string Parametr(string nazwa) => operacja.Descendants().FirstOrDefault(e => e.Name.LocalName == nazwa)?.Value ?? "";
    var nazwa = akcja[(akcja.LastIndexOf('/') + 1)..];
    sesje.TryGetValue(ctx.Request.Headers["sid"].ToString(), out var sesja);

    object wynik = nazwa switch
    {
        "Zaloguj" => Parametr("pKluczUzytkownika") == "" ? "" : Zaloguj(),
        "Wyloguj" => sesje.TryRemove(Parametr("pIdentyfikatorSesji"), out _),
        "DaneSzukaj" => sesja == null ? "" : sesja.Dane(DaneSzukaj(Parametr("Nip"))),
        "DanePobierzPelnyRaport" => sesja == null ? "" : sesja.Dane(DanePobierzPelnyRaport(Parametr("pRegon"), Parametr("pNazwaRaportu"))),
        "DaneKomunikat" => sesja?.Komunikat ?? "",
        "PobierzCaptcha" => sesja == null ? "" : Convert.ToBase64String(Encoding.UTF8.GetBytes(sesja.Captcha = NowyKlucz()[..6])),
        "SprawdzCaptcha" => sesja != null && sesja.Captcha != "" && Parametr("pCaptcha") == sesja.Captcha,
        "GetValue" when Parametr("pNazwaParametru") == "StatusSesji" => sesja == null ? "0" : "1",
        "GetValue" => sesja?.Wartosci.GetValueOrDefault(Parametr("pNazwaParametru")) ?? "",
        "SetValue" => sesja == null ? "" : sesja.Wartosci[Parametr("pNazwaParametru")] = Parametr("pWartoscParametru"),
        _ => "",
    };

    var odpowiedz = new XElement(soap + "Envelope",
        new XAttribute(XNamespace.Xmlns + "s", soap), new XAttribute(XNamespace.Xmlns + "a", wsa),
        new XElement(soap + "Header", new XElement(wsa + "Action", akcja + "Response")),
        new XElement(soap + "Body", new XElement(operacja.Name.Namespace + (nazwa + "Response"),
            new XElement(operacja.Name.Namespace + (nazwa + "Result"), wynik is bool b ? (b ? "true" : "false") : wynik))));
    ctx.Response.ContentType = "multipart/related; type=\"application/xop+xml\"; start=\"<odpowiedz>\"; boundary=\"B\"; start-info=\"application/soap+xml\"";
    await ctx.Response.WriteAsync("--B\r\nContent-ID: <odpowiedz>\r\nContent-Type: application/xop+xml;charset=utf-8;type=\"application/soap+xml\"\r\n\r\n"
        + odpowiedz.ToString(SaveOptions.DisableFormatting) + "\r\n--B--\r\n");
});

app.Run();

string NowyKlucz() => Guid.NewGuid().ToString("N");

string Zaloguj()
{
    var sid = NowyKlucz()[..20];
    sesje[sid] = new Sesja();
    return sid;
}

// What the stand-in keeps for one live session.
class Sesja
{
    public string Captcha = "", Komunikat = "";
    public Dictionary<string, string> Wartosci = new();

    // Notes whether a search or report found data, for DaneKomunikat.
    public string Dane(string wynik)
    {
        Komunikat = wynik == "" ? "Nie znaleziono podmiotu." : "";
        return wynik;
    }
}
