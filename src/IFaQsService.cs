/*
 * Declares the FAQ operations that callers depend on. It matches the repository contract one for
 * one, so the implementation can forward each call, and it also exposes the not-found message key.
 */
using System;
using System.Threading.Tasks;
using GALREVAN.Dictionary.Models;
using GALREVAN.Framework.Common;
using GALREVAN.Dictionary.Entities;

namespace GALREVAN.Dictionary.Business
{
    public interface IFaQsService
    {

        #region constants

        /// <summary>
        /// Takes its value from FaQConstants, so both names always give the same key.
        /// </summary>
        public const string Message_QuestionAnswerNotFound = FaQConstants.Message_QuestionAnswerNotFound;

        #endregion



        Task<Pagination<QuestionAnswer>> GetAllAsync(Guid applicationId, FaqQueryModel queryModel);


        Task<QuestionAnswer> FindAsync(Guid applicationId, Guid id);


        Task<QuestionAnswer> FindAsync(Guid applicationId, string type, Guid id);


        Task<QuestionAnswer> SaveAsync(Guid applicationId, string type, QuestionAnswer questionAnswer, Guid actorId);

        Task<QuestionAnswer> DeleteAsync(Guid applicationId, string type, Guid id);

    }

}
