/*
 * The portal's filter field metadata, as the UserFilter routes answer it.
 */
namespace Integrate.Portal.Filters
{
    public class FilterFieldResult { public int Id { get; set; } }
}
