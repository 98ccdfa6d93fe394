using Thrift.Transport;
using Thrift.Protocol;
using QuataNor;


namespace QuataNor.Services
{
    public partial class Service
    {
    }
}
