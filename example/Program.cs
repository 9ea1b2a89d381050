/*
 * Boots the attendance module, signs in one user by setting the singleton CurrentUser, and grants
 * every attendance permission. It then creates a full-day leave and a four-hour leave, lists them
 * and resets the full-day one, printing each result as JSON.
 */
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Users;
using Zalvotia.Ics.Attendance;
using Zalvotia.Ics.Attendance.Permissions;
using Zalvotia.Ics.Attendance.Records;

using var app = await AbpApplicationFactory.CreateAsync<AttendanceApplicationModule>();
await app.InitializeAsync();
var user = app.ServiceProvider.GetRequiredService<CurrentUser>();
(user.Id, user.Name) = (Guid.NewGuid(), "Alice");
// Without this grant, each service call below throws AbpAuthorizationException, because the
// checker grants only what was added here.
app.ServiceProvider.GetRequiredService<PermissionChecker>().Grant(user.Id.Value, AttendancePermissions.GetAll());

var leaves = app.ServiceProvider.GetRequiredService<IAttendanceLeaveAppService>();
void Print(string title, object value) => Console.WriteLine($"{title}: {JsonSerializer.Serialize(value)}");
var today = DateTime.Today;
var fullDay = await leaves.CreateAsync(new() { StartTime = today, EndTime = today, LeaveDays = 1 });
Print("Created", fullDay);
Print("Created", await leaves.CreateAsync(new() { StartTime = today, EndTime = today, LeaveHours = 4, Reason = "Dentist" }));
Print("Listed", await leaves.GetListAsync(new()));
Print("Reset", await leaves.ResetAsync(fullDay.Id, new() { IsReset = true, ResetReason = "Back early" }));
await app.ShutdownAsync();
