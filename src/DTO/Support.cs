/*
 * Request and result types of the Support area: news items and notifications, keyed by Guid (a user
 * by int). Each holds only the identifier that the service takes from it or answers with.
 */
using System;

namespace Integrate.Core.WebApi.DTO.Support.Requests
{
    public class CreateNewsItemRequest { public Guid Id { get; set; } }
    public class UpdateNewsItemRequest { public Guid Id { get; set; } }
    public class DeleteNewsItemRequest { public Guid Id { get; set; } }
    public class CancelNewsItemRequest { public Guid Id { get; set; } }
    public class CreateNotificationRequest { public Guid Id { get; set; } }
    public class UpdateNotificationRequest { public Guid Id { get; set; } }
    public class DeleteNotificationRequest { public Guid Id { get; set; } }
    public class MarkNotificationAsReadRequest { public Guid Id { get; set; } }
    public class MarkUserNotificationsAsReadRequest { public int Id { get; set; } }
}

namespace Integrate.Core.WebApi.DTO.Support.Results
{
    public class NewsItemListResult { public Guid Id { get; set; } }
    public class NewsItemResult { public Guid Id { get; set; } }
    public class NotificationListResult { public Guid Id { get; set; } }
    public class NotificationResult { public Guid Id { get; set; } }
}
