// Stand-in for the update service behind sideClasses.lantavioUpdate (/SUpdate.asmx and
// /tzilaUpdate2.asmx) and for the systems website that Weefs reads (the pages of <data>/site,
// served for any host name, so a client reaches it with http_proxy=http://127.0.0.1:8090).
// Usage: dotnet run --project stubs/web -- <full path of the data folder> (dotnet run works in
// stubs/web). Every answer comes from that folder:
// SUpdate.txt (the odds), draws.txt (one draw a line), texts.txt (name=text lines).
using System.ServiceModel;
using SoapCore;

var data = new Data(Path.GetFullPath(args.Length > 0 ? args[0] : "."));
var builder = WebApplication.CreateBuilder();
builder.WebHost.UseUrls("http://127.0.0.1:8090");
builder.Services.AddSoapCore();
builder.Services.AddSingleton(data);
builder.Services.AddSingleton<ISUpdate, SUpdate>();
builder.Services.AddSingleton<ItzilaUpdate2, tzilaUpdate2>();
var app = builder.Build();
IApplicationBuilder soap = app;
soap.UseSoapEndpoint<ISUpdate>("/SUpdate.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
soap.UseSoapEndpoint<ItzilaUpdate2>("/tzilaUpdate2.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
app.Run(async context =>
{
    var file = Path.Combine(data.Folder, "site", context.Request.Path.Value.TrimStart('/'));
    if (!File.Exists(file)) { context.Response.StatusCode = 404; return; }
    context.Response.ContentType = "text/html";
    await context.Response.SendFileAsync(file);
});
app.Run();

/// <summary>The data folder: the odds, the draws (the last line is the current one) and the texts.</summary>
public class Data(string folder)
{
    public string Folder => folder;
    public int[] Odds() => File.ReadAllText(Path.Combine(folder, "SUpdate.txt"))
        .Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
    public string Text(string name) => File.ReadAllLines(Path.Combine(folder, "texts.txt"))
        .First(l => l.StartsWith(name + "=")).Substring(name.Length + 1);
    /// <summary>Each line: ten numbers (drawnumber .. eihudh), a tab, then sipurmusar.</summary>
    public Draw[] Draws() => File.ReadAllLines(Path.Combine(folder, "draws.txt")).Where(l => l.Trim() != "")
        .Select(l => l.Split('\t')).Select(p => new Draw(p[0].Split(' ', StringSplitOptions.RemoveEmptyEntries)
        .Select(n => decimal.Parse(n, System.Globalization.CultureInfo.InvariantCulture)).ToArray(), p[1])).ToArray();
    public Draw Current() => Draws().Last();
}

public record Draw(decimal[] n, string sipurmusar);

[ServiceContract(Namespace = "http://www.totoisrael.com/")]
public interface ISUpdate
{
    [OperationContract] int[] getOdds();
}

public class SUpdate(Data data) : ISUpdate
{
    public int[] getOdds() => data.Odds();
}

[ServiceContract(Namespace = "http://www.totoisrael.com/")]
public interface ItzilaUpdate2
{
    [OperationContract] void getOdds(out decimal drawnumber, out decimal jackpot, out decimal middlejp, out decimal jokerjp, out decimal isoddsnormal, out decimal isgameclosed, out decimal totalbets, out decimal totalprizes, out decimal eihud12, out decimal eihudh, out string sipurmusar);
    [OperationContract] void getXml(out string totoisrael, out string h_totoisrael);
    [OperationContract] void getHTyota(out string tyota);
    [OperationContract] void isNewTyota(decimal currentTyota, out decimal isNew, out decimal currentTyota2, out decimal saguralo, out int status);
    [OperationContract] void getTyota(out string tyota);
    [OperationContract] void setOdds(int volatil, out decimal drawnumber, out decimal jackpot, out decimal middlejp, out decimal jokerjp, out decimal isoddsnormal, out decimal isgameclosed, out decimal totalbets, out decimal totalprizes, out decimal eihud12, out decimal eihudh, out string sipurmusar, out int status);
    [OperationContract] void getMachzor16(out decimal[] drawnumber, out decimal[] jackpot, out decimal[] middlejp, out decimal[] jokerjp, out decimal[] isoddsnormal, out decimal[] isgameclosed, out decimal[] totalbets, out decimal[] totalprizes, out decimal[] eihud12, out decimal[] eihudh, out string[] sipurmusar);
}

public class tzilaUpdate2(Data data) : ItzilaUpdate2
{
    public void getOdds(out decimal drawnumber, out decimal jackpot, out decimal middlejp, out decimal jokerjp, out decimal isoddsnormal, out decimal isgameclosed, out decimal totalbets, out decimal totalprizes, out decimal eihud12, out decimal eihudh, out string sipurmusar)
    {
        var d = data.Current();
        (drawnumber, jackpot, middlejp, jokerjp, isoddsnormal) = (d.n[0], d.n[1], d.n[2], d.n[3], d.n[4]);
        (isgameclosed, totalbets, totalprizes, eihud12, eihudh) = (d.n[5], d.n[6], d.n[7], d.n[8], d.n[9]);
        sipurmusar = d.sipurmusar;
    }

    public void getXml(out string totoisrael, out string h_totoisrael)
    {
        totoisrael = data.Text("totoisrael");
        h_totoisrael = data.Text("h_totoisrael");
    }

    public void getHTyota(out string tyota) => tyota = data.Text("htyota");

    /// <summary>isNew is 1 when the current draw is later than currentTyota; saguralo tells whether its game is closed.</summary>
    public void isNewTyota(decimal currentTyota, out decimal isNew, out decimal currentTyota2, out decimal saguralo, out int status)
    {
        var d = data.Current();
        currentTyota2 = d.n[0];
        isNew = currentTyota2 > currentTyota ? 1 : 0;
        saguralo = d.n[5];
        status = 0;
    }

    public void getTyota(out string tyota) => tyota = data.Text("tyota");

    public void setOdds(int volatil, out decimal drawnumber, out decimal jackpot, out decimal middlejp, out decimal jokerjp, out decimal isoddsnormal, out decimal isgameclosed, out decimal totalbets, out decimal totalprizes, out decimal eihud12, out decimal eihudh, out string sipurmusar, out int status)
    {
        getOdds(out drawnumber, out jackpot, out middlejp, out jokerjp, out isoddsnormal, out isgameclosed, out totalbets, out totalprizes, out eihud12, out eihudh, out sipurmusar);
        status = 0;
    }

    public void getMachzor16(out decimal[] drawnumber, out decimal[] jackpot, out decimal[] middlejp, out decimal[] jokerjp, out decimal[] isoddsnormal, out decimal[] isgameclosed, out decimal[] totalbets, out decimal[] totalprizes, out decimal[] eihud12, out decimal[] eihudh, out string[] sipurmusar)
    {
        var d = data.Draws();
        decimal[] column(int i) => d.Select(x => x.n[i]).ToArray();
        (drawnumber, jackpot, middlejp, jokerjp, isoddsnormal) = (column(0), column(1), column(2), column(3), column(4));
        (isgameclosed, totalbets, totalprizes, eihud12, eihudh) = (column(5), column(6), column(7), column(8), column(9));
        sipurmusar = d.Select(x => x.sipurmusar).ToArray();
    }
}
