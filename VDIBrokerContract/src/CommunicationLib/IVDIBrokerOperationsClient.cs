/*
 * Declares a client contract that sets a user account context, calls broker operations by method
 * name with untyped arguments, and closes.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Security;
using VDIBrokerContract;
using System.Runtime.Serialization.Json;

namespace CommunicationLib
{
    public interface IVDIBrokerOperationsClient
    {
        void SetUserAccountContext(UserAccountBasic userAccount);
        /// <summary>
        /// Arguments and result are untyped Object, so callers must match the remote method's
        /// parameters and cast the result themselves.
        /// </summary>
        Object Invoke(String methodName, params Object[] args);
        void InvokeAsync(String methodName, params Object[] args);
        void Close();
    }
}
