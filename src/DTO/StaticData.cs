/*
 * Request and result types of the StaticData area: reference lists: countries, provinces, cities,
 * languages, titles and transaction types. Each holds only the identifier that the service takes
 * from it or answers with.
 */
namespace Integrate.Core.WebApi.DTO.StaticData.Requests
{
    public class CreateLanguageRequest { public int Id { get; set; } }
    public class UpdateLanguageRequest { public int Id { get; set; } }
    public class DeleteLanguageRequest { public int Id { get; set; } }
    public class CreateTitleRequest { public int Id { get; set; } }
    public class UpdateTitleRequest { public int Id { get; set; } }
    public class DeleteTitleRequest { public int Id { get; set; } }
}

namespace Integrate.Core.WebApi.DTO.StaticData.Results
{
    public class CityListResult { public int Id { get; set; } }
    public class CountryListResult { public int Id { get; set; } }
    public class ProvinceListResult { public int Id { get; set; } }
    public class LanguageResult { public int Id { get; set; } }
    public class TitleListResult { public int Id { get; set; } }
    public class TitleResult { public int Id { get; set; } }
    public class TransactionTypeListResult { public int Id { get; set; } }
}
