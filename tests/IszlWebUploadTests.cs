using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using ISZL.Entities;
using Newtonsoft.Json.Linq;
using Xunit;

// The web upload through the server program's web API: a user of the package type uploads its file, then creates an
// object of the type's entity with the file's id (the entity's upload initializer hands it to the import).
[Collection("Zendezo")]
public class IszlWebUploadTests
{
    private static void WithDispBase(Action<HttpClient, Func<string, HttpResponseMessage>> test)
    {
        var host = ServerProgram.Start(out var port);
        try
        {
            using (var client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:" + port + "/api/") })
            {
                client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes("dispbase:")));
                var type = JArray.Parse(client.GetStringAsync("info/get/uploads").Result).Single(t => (string)t["packageType"] == "DISP_DIRECT_FILE");
                test(client, more => client.PostAsync("objects/create/" + type["entity"], new StringContent("{\"PackageType\":\"" + type["id"] + "\"" + more + "}",
                    Encoding.UTF8, "application/json")).Result);
            }
        }
        finally
        {
            host.StopAsync().Wait();
        }
    }

    [Fact]
    public void DispBaseUploadsADirectionFileAndItsDirectionsLoad()
    {
        WithDispBase((client, create) =>
        {
            var xml = "<ZL_LIST>" + IszlLoadSetup.Header("DD460001_15", "<CODE_MO>460001</CODE_MO><YEAR>2026</YEAR>")
                + "<ZAP><ID_PAC>15</ID_PAC><FAM>Смирнова</FAM><IM>Анна</IM><DR>1980-05-06</DR><ENP>4650000000000014</ENP></ZAP></ZL_LIST>";
            var form = new MultipartFormDataContent { { new ByteArrayContent(IszlLoadSetup.Package("DD460001_15.xml", xml)), "file", "DD460001_15.zip" } };
            var id = (string)JToken.Parse(client.PostAsync("files", form).Result.Content.ReadAsStringAsync().Result);

            Assert.Equal(HttpStatusCode.OK, create(",\"IntegrationFileId\":\"" + id + "\",\"IntegrationFileName\":\"DD460001_15.zip\"").StatusCode);
            DISP_DIRECT direction = null;
            for (int i = 0; i < 100 && direction == null; i++, Thread.Sleep(100))
                direction = IszlLoadSetup.Rows(DISP_DIRECT._Entity).Cast<DISP_DIRECT>().SingleOrDefault(d => d.ID_PAC.Value == "15");
            Assert.Equal(new Guid("30000000-0000-0000-0000-000000000014"), direction.Insured.InsuredID.Value);
            Assert.Equal(new Guid("30000000-0000-0000-0000-000000000001"), ((PriteTra.Common.BaseObject)direction.Mo).PrimaryKey);
        });
    }

    [Fact]
    public void CreateWithAPackageTypeButNoFileIsRefused()
    {
        WithDispBase((client, create) =>
        {
            var refused = create("");
            Assert.Equal(HttpStatusCode.BadRequest, refused.StatusCode);
            Assert.Contains("Не передан файл для загрузки", refused.Content.ReadAsStringAsync().Result);
        });
    }
}
