/*
 * Defines the storage contract behind the FAQ service, matching its operations one for one. Every
 * member is asynchronous and keyed by application id, and the registration shown binds the
 * contract to FaQsRepository once per scope.
 */
using System;
using System.Threading.Tasks;
using GALREVAN.Dictionary.Models;
using GALREVAN.Framework.Common;
using GALREVAN.Dictionary.Entities;

namespace GALREVAN.Dictionary.Business
{

    public interface IFaQsRepository
    {

        Task<Pagination<QuestionAnswer>> GetAllAsync(Guid applicationId, FaqQueryModel queryModel);


        Task<QuestionAnswer> FindAsync(Guid applicationId, Guid id);


        Task<QuestionAnswer> FindAsync(Guid applicationId, string type, Guid id);


        Task<QuestionAnswer> SaveAsync(Guid applicationId, string type, QuestionAnswer questionAnswer, Guid actorId);

        Task<QuestionAnswer> DeleteAsync(Guid applicationId, string type, Guid id);

    }

}
