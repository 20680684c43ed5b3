/*
 * Checks static CommunicationLib helpers without a broker: turning WCF exceptions into messages,
 * rewriting one client endpoint of the embedded configuration, level-filtered file logging, and a
 * certificate validator that accepts a self-signed certificate. The configuration test extracts
 * the embedded config to a file, loads it, and deletes the file before editing the loaded object.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.ServiceModel.Security;
using CommunicationLib;
using Xunit;

namespace VDIBrokerContract.Tests
{
    public class HelperTests
    {
        [Fact]
        public void ParseWcfException_PrefersTheBrokersMessageThenTheInnerSecurityFailure()
        {
            // ParseWcfException takes the Message of the fault's detail when a detail exists, and
            // otherwise the fault's reason text. For a MessageSecurityException it reports the
            // inner exception's message after a "Connection error: " prefix.
            var withDetail = new FaultException<VDIBrokerException>(new VDIBrokerException { Message = "Pool is locked" }, "fault reason");
            var withoutDetail = new FaultException<VDIBrokerException>(null, "fault reason");
            var security = new MessageSecurityException("security failed", new Exception("certificate expired"));

            Assert.Equal("Pool is locked", VDIBrokerOperationsHelper.ParseWcfException(withDetail));
            Assert.Equal("fault reason", VDIBrokerOperationsHelper.ParseWcfException(withoutDetail));
            Assert.Equal("Connection error: certificate expired", VDIBrokerOperationsHelper.ParseWcfException(security));
        }

        [Fact]
        public void FixAssemblyConfigContract_ChangesOnlyTheNamedEndpointOfTheShippedConfig()
        {
            string path = VDIBrokerOperationsHelper.ExtractEmbeddedAssemblyConfig();
            var config = VDIBrokerOperationsHelper.GetAssemblyConfig(path);
            // The file is gone once the config is loaded, so the edits below are checked only on
            // the loaded Configuration object and are never saved.
            File.Delete(path);

            // The arguments are binding configuration, endpoint name and contract. The endpoint at
            // index 1 gets the new contract and binding, while the management endpoint at index 0
            // keeps its name, contract and binding.
            VDIBrokerOperationsHelper.FixAssemblyConfigContract(ref config, "OtherBinding", "VDIBrokerOperationsAgent", "IOtherContract");

            var endpoints = ServiceModelSectionGroup.GetSectionGroup(config).Client.Endpoints;
            Assert.Equal("IOtherContract", endpoints[1].Contract);
            Assert.Equal("OtherBinding", endpoints[1].BindingConfiguration);
            Assert.Equal("VDIBrokerOperationsManagement", endpoints[0].Name);
            Assert.Equal("IVDIBrokerOperationsManagement", endpoints[0].Contract);
            Assert.Equal("VDIBrokerBinding", endpoints[0].BindingConfiguration);
        }

        [Fact]
        public void Logger_WritesEntriesAtOrAboveItsLevelOnly()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
            // At level 3, the Info entry is dropped and the Error entry is written with an
            // "[Error] " tag and its format arguments filled in.
            VDIBrokerOperationsLogger.Init(path, 3);

            VDIBrokerOperationsLogger.WriteInfo("below the level {0}", 1);
            VDIBrokerOperationsLogger.WriteError("at the level {0}", 2);

            // FileShare.ReadWrite lets the test read the log while the logger may still hold it
            // open for writing.
            using (var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                string text = reader.ReadToEnd();
                Assert.DoesNotContain("below the level 1", text);
                Assert.Contains("[Error] at the level 2", text);
            }
        }

        [Fact]
        public void AllowAnyCertificateValidator_AcceptsASelfSignedCertificate()
        {
            // The certificate is built from embedded DER bytes encoded as Base64.
            var certificate = new X509Certificate2(Convert.FromBase64String(
                "MIICCjCCAXOgAwIBAgIUVVavBkCD+uUHp3k65WuvfqU4FiMwDQYJKoZIhvcNAQELBQAwFjEUMBIGA1UEAwwLYnJva2VyLnRlc3QwIBcNMjYxMjE0MDU1MTQzWhgPMjEyNjExMjAwNTUxNDNaMBYxFDASBgNVBAMMC2Jyb2tlci50ZXN0MIGfMA0GCSqGSIb3DQEBAQUAA4GNADCBiQKBgQC1HOCfAmdj2V/FFiIpgmLKMjjchm5w+EZaaDdlfsbFxZjriVEpT+SfhaQARPfNEhF+juvfn3WbK3lF/LKKDAisULYfzvYIz69z4EXoAwR8MUHdtvG9GccCLZEMIBmAxVQWRNFSTwq9Xxun8Xyiyjg3Ga3cdIG5VDFsEsfalykkMwIDAQABo1MwUTAdBgNVHQ4EFgQUhPUM5mm92odoi4MNeYE3nW6rfPkwHwYDVR0jBBgwFoAUhPUM5mm92odoi4MNeYE3nW6rfPkwDwYDVR0TAQH/BAUwAwEB/zANBgkqhkiG9w0BAQsFAAOBgQBFGo+b4qAG8QItslOrdMhGWn4iQiyyWvFCTodcMcO36SVl2zrOdXTdaLRYufAilFCjyV4730PNyDbuxCi2oWvQ+TUg4BcBouK8s5WS6dpbatHJWoj+Z7j2twiC6O+hk2jZ2/rSgvlxoGsovwUGE9+0JjEk0hpkDP45lKobdM5bag=="));

            // Validate signals rejection by throwing, so returning normally is the pass condition.
            new VDIBrokerOperationsHelper.AllowAnyCertificateValidator().Validate(certificate);
        }
    }
}
