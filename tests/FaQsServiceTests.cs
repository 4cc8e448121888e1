/*
 * xUnit tests of the FAQ service resolved through the same registration the example uses. Each
 * test gets its own provider and a random application id. The Service property opens a new scope
 * on every access, so anything one call sees from an earlier call must come from state shared
 * beyond the scope. The tests cover replacement by same Id, type filtering with ordering and
 * paging, deletion, and the not-found faults and their message.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using GALREVAN.Dictionary.Entities;
using GALREVAN.Dictionary.Models;
using Xunit;

namespace GALREVAN.Dictionary.Business.Tests
{
    public class FaQsServiceTests
    {
        /// <summary>
        /// xUnit constructs a new class instance per test, so each test builds a separate provider.
        /// </summary>
        private readonly IServiceProvider _provider = new ServiceCollection().RegisterFaQsServiceComponents(new ConfigurationBuilder().Build()).BuildServiceProvider();

        private readonly Guid _applicationId = Guid.NewGuid();

        private readonly Guid _actorId = Guid.NewGuid();

        /// <summary>
        /// Consecutive uses within a test resolve from different scopes.
        /// </summary>
        private IFaQsService Service => _provider.CreateScope().ServiceProvider.GetRequiredService<IFaQsService>();

        private Task<QuestionAnswer> Save(string type, string question = null) => Service.SaveAsync(_applicationId, type, new QuestionAnswer { Question = question }, _actorId);

        [Fact]
        public async Task SaveIsFoundFromANewScopeAndSameIdReplaces()
        {
            var saved = await Save("faq");
            // Reusing the Id replaces the item, and its Question becomes null because the new
            // object sets none.
            await Service.SaveAsync(_applicationId, "faq", new QuestionAnswer { Id = saved.Id, Answer = "new" }, _actorId);

            Assert.Equal(_actorId, (await Service.FindAsync(_applicationId, "faq", saved.Id)).ModifiedBy);
            // Single proves the replace did not add a second entry.
            Assert.Equal("new", Assert.Single((await Service.GetAllAsync(_applicationId, new FaqQueryModel())).Items).Answer);
        }

        [Fact]
        public async Task ListFiltersByTypeOrdersAndPages()
        {
            // Inserted out of order, so sorted order a, b, c puts "c" alone on page 2 with size 2.
            foreach (var question in new[] { "c", "a", "b" })
            {
                await Save("faq", question);
            }
            // The billing item counts only in the unfiltered total of 4.
            await Save("billing");

            var page = await Service.GetAllAsync(_applicationId, new FaqQueryModel { Type = "faq", PageNumber = 2, PageSize = 2 });
            Assert.Equal(3, page.TotalCount);
            Assert.Equal("c", Assert.Single(page.Items).Question);
            Assert.Equal(4, (await Service.GetAllAsync(_applicationId, new FaqQueryModel())).TotalCount);
            // An application with nothing saved lists empty instead of faulting.
            Assert.Empty((await Service.GetAllAsync(Guid.NewGuid(), new FaqQueryModel())).Items);
        }

        [Fact]
        public async Task DeleteReturnsItThenItIsNotFound()
        {
            var saved = await Save("faq");

            Assert.Equal(saved.Id, (await Service.DeleteAsync(_applicationId, "faq", saved.Id)).Id);
            await AssertNotFound(Service.FindAsync(_applicationId, saved.Id));
        }

        [Fact]
        public async Task NotFoundFaultsWithTheMessageKey()
        {
            var saved = await Save("faq");

            await AssertNotFound(Service.FindAsync(_applicationId, Guid.NewGuid()));
            // Right id with the wrong type is treated as missing.
            await AssertNotFound(Service.FindAsync(_applicationId, "billing", saved.Id));
            await AssertNotFound(Service.FindAsync(Guid.NewGuid(), saved.Id));
            await AssertNotFound(Service.DeleteAsync(_applicationId, "faq", Guid.NewGuid()));
        }

        /// <summary>
        /// The task is started by the caller before ThrowsAsync runs, so the method under test must
        /// return a faulted task; a synchronous throw would escape at the call site instead.
        /// </summary>
        private static async Task AssertNotFound(Task<QuestionAnswer> task)
        {
            var exception = await Assert.ThrowsAsync<KeyNotFoundException>(() => task);
            // The message has to equal the service's constant exactly.
            Assert.Equal(IFaQsService.Message_QuestionAnswerNotFound, exception.Message);
        }
    }
}
