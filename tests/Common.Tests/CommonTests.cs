/*
 * Tests three shared add-in pieces: the installer version comparer, the crash reporter, and the
 * client's upload-URL request. The comparer is created by reflection from its type name in the
 * installer assembly. The crash reporter is used inside a using block. The upload call goes to a
 * local HttpListener, which records the exact path, query, body and Authorization header that went
 * out and answers with fixed JSON, so both the request and the parsing of the answer are checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Autodesk.Http;
using Autodesk.InformedDesign.Client;
using Autodesk.InformedDesign.Client.Entities.Requests;
using Microsoft.Extensions.DependencyInjection;
using MID.AddIn.Common.CerIntegration;
using MID.AddIn.Common.InstallerVersions;
using Xunit;

public class CommonTests
{
    [Fact]
    public void VersionComparerOrdersHigherEqualAndLowerVersions()
    {
        // The type is looked up by full name in the assembly of InstallerVersionsManager and built
        // with its parameterless constructor.
        var comparer = (IComparer<string>)Activator.CreateInstance(typeof(InstallerVersionsManager).Assembly.GetType("MID.AddIn.Common.InstallerVersions.VersionComparer"));

        // Parts compare as numbers, not text: 10 > 9 gives 1, although "10" sorts before "9" as a
        // string.
        Assert.Equal(1, comparer.Compare("2.10.0", "2.9.5"));
        Assert.Equal(0, comparer.Compare("2.3.1", "2.3.1"));
        // 1.2 ranks below 1.2.0, so a missing part is not treated as equal to zero.
        Assert.Equal(-1, comparer.Compare("1.2", "1.2.0"));
    }

    [Fact]
    public void CerReporterRunsWithoutCrashReporting()
    {
        using (var reporter = new CerReporter("second add-in Add-in"))
        {
            // Without crash reporting in the test process, a manual report must return false
            // rather than throw. The using block then disposes the reporter.
            Assert.False(reporter.SendManualReport());
        }
    }

    [Fact]
    public async Task GetUploadUrlsSendsTheRequestAndParsesTheAnswer()
    {
        // Binding to port 0 lets the OS choose a free port, which is read and released for
        // HttpListener, since its prefixes need an explicit port.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        try
        {
            string path = null, query = null, body = null, authorization = null;
            // Serves one request in the background, copies what it saw into the captured locals,
            // and answers with a fixed upload-URL body.
            var server = Task.Run(async () =>
            {
                var context = await listener.GetContextAsync();
                path = context.Request.Url.AbsolutePath;
                query = context.Request.Url.Query;
                authorization = context.Request.Headers["Authorization"];
                using (var reader = new StreamReader(context.Request.InputStream)) body = reader.ReadToEnd();
                byte[] answer = Encoding.UTF8.GetBytes("{\"productId\":\"p1\",\"urls\":[\"http://127.0.0.1/u1\",\"http://127.0.0.1/u2\"],\"uploadKey\":\"k1\",\"objectKey\":\"o1\"}");
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            });

            var services = new ServiceCollection();
            // Points the client at the listener under /ind/v1, with a token provider that always
            // returns token-1. That token must then appear in the Bearer header.
            services.Configure<InformedDesignThreeLeggedOptions>(options =>
            {
                options.RestClientOptions = new RestClientOptions { Host = new UriFragment { Scheme = "http", Host = $"127.0.0.1:{port}", Path = "/ind/v1" } };
                options.DesktopTokenProvider = ct => Task.FromResult("token-1");
                options.DesktopTokenInvalidate = () => { };
            });
            services.AddInformedDesignClientThreeLegged();
            using (var provider = services.BuildServiceProvider())
            {
                var client = provider.GetRequiredService<IInformedDesignClient>();
                var response = await client.GetUploadUrls(new GetUploadUrlsRequest { ProductId = "p1", AccessId = "a1", AccessType = "ACC", FileName = "model.zip", Parts = 2 });
                // Awaiting the server task makes the captured locals ready to read and rethrows
                // any exception from the handler.
                await server;

                // ProductId goes into the path, AccessId and AccessType into the query, and only
                // FileName and Parts into the camel-case JSON body.
                Assert.Equal("/ind/v1/products/p1/upload-urls", path);
                Assert.Equal("?accessId=a1&accessType=ACC", query);
                Assert.Equal("{\"fileName\":\"model.zip\",\"parts\":2}", body);
                Assert.Equal("Bearer token-1", authorization);
                Assert.Equal(new[] { "http://127.0.0.1/u1", "http://127.0.0.1/u2" }, response.Body.Urls);
                Assert.Equal("k1", response.Body.UploadKey);
                Assert.Equal("o1", response.Body.ObjectKey);
            }
        }
        finally
        {
            // Closing in finally frees the port even when an assertion fails.
            listener.Close();
        }
    }
}
