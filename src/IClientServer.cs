/*
 * WCF contract for three request-reply operations: a TemperData model and two string-in,
 * string-out calls.
 */
using System.ServiceModel;

namespace USBHandleKeyBoard_14
{
    [ServiceContract]
    public interface IClientServer
    {
        [OperationContract]
        DataStruct.TemperData GetTemperModel();

        [OperationContract]
        string openMainWindows(string state);

        [OperationContract]
        string switchTempUnit(string type);
    }
}
