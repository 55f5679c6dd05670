/*
 * Request and result types of the Dashboard area: the dashboard. Each holds only the identifier
 * that the service takes from it or answers with.
 */
namespace Integrate.Core.WebApi.DTO.Dashboard.Results
{
    public class DashboardSummaryResult { public int Id { get; set; } }
    public class DashboardDetailResult { public int Id { get; set; } }
}
