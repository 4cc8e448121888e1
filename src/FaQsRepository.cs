/*
 * Keeps FAQ items per application in IMemoryCache, as one ConcurrentDictionary keyed by item id
 * under a cache key made of the class name and the application id. Every public method goes
 * through Store, which creates that dictionary on first use, so an unknown application reads as
 * empty instead of failing. Missed lookups return a faulted task carrying KeyNotFoundException
 * rather than throwing at call time. DeleteAsync reuses the type-checked lookup before it removes
 * anything.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Caching.Memory;
using GALREVAN.Dictionary.Models;
using GALREVAN.Framework.Common;
using GALREVAN.Dictionary.Entities;

namespace GALREVAN.Dictionary.Business
{

    /// <summary>
    /// Keeps each application's questions in the memory cache, so they outlive the request scope.
    /// </summary>
    public class FaQsRepository : IFaQsRepository
    {

        #region private members

        private readonly IMemoryCache _cache;

        #endregion


        public FaQsRepository(IMemoryCache cache)
        {
            _cache = cache;
        }


        public Task<Pagination<QuestionAnswer>> GetAllAsync(Guid applicationId, FaqQueryModel queryModel)
        {
            // A null Type skips filtering. Ordering by Question uses the default string comparer,
            // which puts null questions first.
            var matches = Store(applicationId).Values.Where(item => queryModel.Type == null || item.Type == queryModel.Type).OrderBy(item => item.Question).ToList();
            // Example: PageNumber 2, PageSize 2 and 3 matches gives skip 2, take 2, which is one
            // item, while TotalCount stays 3. PageNumber 0 makes the skip negative, which Skip
            // treats as 0.
            return Task.FromResult(new Pagination<QuestionAnswer>
            {
                Items = matches.Skip((queryModel.PageNumber - 1) * queryModel.PageSize).Take(queryModel.PageSize).ToList(),
                TotalCount = matches.Count
            });
        }


        public Task<QuestionAnswer> FindAsync(Guid applicationId, Guid id)
        {
            // Ignores the item's type.
            return Store(applicationId).TryGetValue(id, out var questionAnswer) ? Task.FromResult(questionAnswer) : NotFound();
        }


        public Task<QuestionAnswer> FindAsync(Guid applicationId, string type, Guid id)
        {
            // The stored type must also equal the given one (ordinal ==), so a type mismatch reads
            // as not found.
            return Store(applicationId).TryGetValue(id, out var questionAnswer) && questionAnswer.Type == type ? Task.FromResult(questionAnswer) : NotFound();
        }


        public Task<QuestionAnswer> SaveAsync(Guid applicationId, string type, QuestionAnswer questionAnswer, Guid actorId)
        {
            // A caller-supplied Id replaces any stored item with that Id, even one of another
            // type.
            if (questionAnswer.Id == Guid.Empty)
            {
                questionAnswer.Id = Guid.NewGuid();
            }
            questionAnswer.Type = type;
            questionAnswer.ModifiedBy = actorId;
            // The caller's own instance is stored by reference, so later changes to it show in the
            // store.
            Store(applicationId)[questionAnswer.Id] = questionAnswer;
            return Task.FromResult(questionAnswer);
        }


        public async Task<QuestionAnswer> DeleteAsync(Guid applicationId, string type, Guid id)
        {
            // Awaiting first makes a missing or mismatched id fault here, so nothing is removed in
            // that case.
            var questionAnswer = await FindAsync(applicationId, type, id);
            Store(applicationId).TryRemove(id, out _);
            return questionAnswer;
        }


        private ConcurrentDictionary<Guid, QuestionAnswer> Store(Guid applicationId)
        {
            return _cache.GetOrCreate((nameof(FaQsRepository), applicationId), entry => new ConcurrentDictionary<Guid, QuestionAnswer>());
        }

        private static Task<QuestionAnswer> NotFound()
        {
            // Task.FromException defers the fault to the await.
            return Task.FromException<QuestionAnswer>(new KeyNotFoundException(FaQConstants.Message_QuestionAnswerNotFound));
        }

    }

}
