/*
 * A reply envelope whose data payload is a single string, null until set.
 */
namespace ZalteVex.Model.DSS.Response
{
    public class GetFireWarningImageResponse : BaseResponse<string>
    {
    }
}
