/*
 * Helpers for a WCF client: they turn exceptions into message text, open a configuration file,
 * copy an embedded app.config to disk and repoint a client endpoint. The path returned by
 * ExtractEmbeddedAssemblyConfig can be passed to GetAssemblyConfig. The Configuration that call
 * returns can then go to FixAssemblyConfigContract, which edits it in memory. The class keeps no
 * state of its own.
 */
namespace CommunicationLib
{
    using System;
    using System.Configuration;
    using System.IdentityModel.Selectors;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Security.Cryptography.X509Certificates;
    using System.ServiceModel;
    using System.ServiceModel.Configuration;
    using System.Xml;
    using VDIBrokerContract;

    public class VDIBrokerOperationsHelper
    {
        public class AllowAnyCertificateValidator : X509CertificateValidator
        {
            public override void Validate(X509Certificate2 certificate)
            {
            }
        }

        /// <summary>
        /// The tests run in order: a typed broker fault first, then a message security failure, and
        /// any other exception falls back to its own Message.
        /// </summary>
        public static string ParseWcfException(Exception ex)
        {
            if (ex is FaultException<VDIBrokerException>)
            {
                FaultException<VDIBrokerException> fe = ex as FaultException<VDIBrokerException>;

                // fe.Detail can be null
                return fe.Detail == null ? fe.Message : fe.Detail.Message;
            }
            else if (ex is System.ServiceModel.Security.MessageSecurityException)
            {
                System.ServiceModel.Security.MessageSecurityException mse = ex as System.ServiceModel.Security.MessageSecurityException;
                // The inner message wins when present, so an inner exception with message "x"
                // yields "Connection error: x".
                string exceptionMessage = mse.InnerException != null ? mse.InnerException.Message : mse.Message;
                return string.Format("Connection error: {0}", exceptionMessage);
            }

            return ex.Message;
        }

        public static Configuration GetAssemblyConfig(string path = null)
        {
            Configuration config;

            // With no path, the configuration opened is the one that belongs to the executing
            // assembly's file location. With a path, that file itself is opened as the exe
            // configuration with no user level.
            if (path == null)
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                config = ConfigurationManager.OpenExeConfiguration(assembly.Location);
            }
            else
            {
                var configMap = new ExeConfigurationFileMap { ExeConfigFilename = path };
                config = ConfigurationManager.OpenMappedExeConfiguration(configMap, ConfigurationUserLevel.None);
            }

            return config;
        }

        public static string ExtractEmbeddedAssemblyConfig()
        {
            var currentAssembly = Assembly.GetExecutingAssembly();
            // The resource name is the assembly's simple name plus ".app.config".
            // GetManifestResourceStream returns null when no resource has that name.
            var fileStream = currentAssembly.GetManifestResourceStream(currentAssembly.GetName().Name + ".app.config");

            // Read Xml, save it into memory for further use
            var doc = new XmlDocument();
            // With no resolver, external resources that the XML refers to are not fetched during
            // Load.
            doc.XmlResolver = null;
            using (fileStream)
            {
                doc.Load(fileStream);
            }
            doc.PreserveWhitespace = true;

            // Save XML into temp file and return its path
            string fileName = Path.GetTempFileName();
            doc.Save(fileName);

            return fileName;
        }

        /// <summary>
        /// Fix contract interface for this assembly
        /// </summary>
        /// <param name="config"> Assembly config </param>
        /// <param name="bindingConfiguration"> Binding to change </param>
        /// <param name="endpointConfiguration"> Endpoint to change </param>
        /// <param name="contractInterface"> New type of contract interface </param>
        public static void FixAssemblyConfigContract(
            ref Configuration config,
            string bindingConfiguration,
            string endpointConfiguration,
            string contractInterface)
        {
            // This returns null when the configuration has no system.serviceModel section group.
            ServiceModelSectionGroup serviceModel = ServiceModelSectionGroup.GetSectionGroup(config);

            if (serviceModel == null)
            {
                // In other way, exception will be thrown
                return;
            }

            // Discover binding and endpoint to modify
            foreach (ChannelEndpointElement ep in serviceModel.Client.Endpoints)
            {
                // Only the first client endpoint with this name is changed. If no name matches,
                // the configuration is left as it was. The edit is not saved to disk here.
                if (ep.Name == endpointConfiguration)
                {
                    ep.BindingConfiguration = bindingConfiguration;
                    ep.Contract = contractInterface;
                    break;
                }
            }
        }

        // Public instance method declared on one of the interfaces implemented by the type
        public static MethodInfo GetInheritedMethod(Type type, string methodName)
        {
            // Interfaces are tried in the order GetInterfaces returns them, and the first match
            // wins. The result is null if none declares the method. Overloads of the name within
            // one interface make GetMethod throw AmbiguousMatchException.
            return type.GetInterfaces()
                       .Select(interfaceType => interfaceType.GetMethod(methodName, BindingFlags.Public | BindingFlags.Instance))
                       .Where(method => method != null).FirstOrDefault();
        }
    }
}
