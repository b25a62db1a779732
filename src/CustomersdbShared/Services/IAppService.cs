using CustomersdbShared.Models;

namespace CustomersdbShared.Services
{
    public interface IAppService
    {
        Task InsertAppVisitorLog(AppVisitorLog appVisitorLog);
    }
}
