namespace GALREVAN.Dictionary.Models
{
    public class FaqQueryModel
    {
        /// <summary>
        /// Null lists every type.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 1-based.
        /// </summary>
        public int PageNumber { get; set; } = 1;

        public int PageSize { get; set; } = 10;
    }
}
