/*
 * Provides FAQ question-answer operations by forwarding each call, with its arguments unchanged,
 * to an injected repository and returning that repository's task as it is. Every operation is
 * keyed by an application id, and the lookup, save and delete calls can also take a type string.
 * Because nothing is awaited here, any result, fault or cancellation comes straight from the
 * repository.
 */
using System;
using System.Threading.Tasks;
using GALREVAN.Dictionary.Models;
using GALREVAN.Framework.Common;
using GALREVAN.Dictionary.Entities;

namespace GALREVAN.Dictionary.Business
{

    public class FaQsService : IFaQsService
    {

        #region private members

        private readonly IFaQsRepository _faqRepository;

        #endregion



        /// <summary>
        /// The container supplies the repository, and with the registration shown it is scoped just
        /// like this service.
        /// </summary>
        public FaQsService(IFaQsRepository faqRepository)
        {
            _faqRepository = faqRepository;
        }


        public Task<Pagination<QuestionAnswer>> GetAllAsync(Guid applicationId, FaqQueryModel queryModel)
        {
            return _faqRepository.GetAllAsync(applicationId, queryModel);
        }


        public Task<QuestionAnswer> FindAsync(Guid applicationId, Guid id)
        {
            return _faqRepository.FindAsync(applicationId, id);
        }


        /// <summary>
        /// Does the same lookup as the overload above, narrowed by type as well as by id.
        /// </summary>
        public Task<QuestionAnswer> FindAsync(Guid applicationId, string type, Guid id)
        {
            return _faqRepository.FindAsync(applicationId, type, id);
        }


        public Task<QuestionAnswer> SaveAsync(Guid applicationId, string type, QuestionAnswer questionAnswer, Guid actorId)
        {
            return _faqRepository.SaveAsync(applicationId, type, questionAnswer, actorId);
        }


        public Task<QuestionAnswer> DeleteAsync(Guid applicationId, string type, Guid id)
        {
            return _faqRepository.DeleteAsync(applicationId, type, id);
        }

    }

}
