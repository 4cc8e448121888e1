/*
 * Runs a console walkthrough of the FAQ service for one fresh application id: it builds a
 * container from an empty configuration and resolves the service from one scope. It then saves two
 * items under different types, lists the "general" type, finds and deletes the first item, and
 * shows the fault that a later lookup of it raises. The directives at the top let it run as a
 * single-file app.
 */
#:project ../src/Dictionary.Business.csproj
#:package Microsoft.Extensions.Configuration@10.0.0
#:package Microsoft.Extensions.DependencyInjection@10.0.0
using System;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using GALREVAN.Dictionary.Business;
using GALREVAN.Dictionary.Entities;
using GALREVAN.Dictionary.Models;

// The scope is disposed when the program ends because of "using var".
using var scope = new ServiceCollection().RegisterFaQsServiceComponents(new ConfigurationBuilder().Build()).BuildServiceProvider().CreateScope();
var service = scope.ServiceProvider.GetRequiredService<IFaQsService>();
var applicationId = Guid.NewGuid();
var actorId = Guid.NewGuid();

var saved = await service.SaveAsync(applicationId, "general", new QuestionAnswer { Question = "What?", Answer = "FAQs." }, actorId);
// This item has no Answer and a type other than the "general" filter used next.
await service.SaveAsync(applicationId, "billing", new QuestionAnswer { Question = "Free?" }, actorId);
var page = await service.GetAllAsync(applicationId, new FaqQueryModel { Type = "general" });
Console.WriteLine($"general: {page.TotalCount}, {page.Items[0].Question}");
Console.WriteLine($"found: {(await service.FindAsync(applicationId, saved.Id)).Answer}");
Console.WriteLine($"deleted: {(await service.DeleteAsync(applicationId, "general", saved.Id)).Question}");
// The exception filter compares the message text, so only the expected not-found fault is caught
// and any other exception propagates.
try
{
    await service.FindAsync(applicationId, saved.Id);
}
catch (Exception exception) when (exception.Message == IFaQsService.Message_QuestionAnswerNotFound)
{
    Console.WriteLine($"not found: {exception.Message}");
}
