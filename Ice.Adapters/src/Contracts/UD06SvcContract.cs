/*
 * Declares the UD06 service operations, where a record is addressed by five string keys. GetRows
 * takes separate filters for records and attachments, and the GetNew methods fill the dataset
 * passed in from the given key parts.
 */
namespace Ice.Contracts
{
    public interface UD06SvcContract
    {
        Ice.BO.UD06DataSet GetByID(string key1, string key2, string key3, string key4, string key5);
        void DeleteByID(string key1, string key2, string key3, string key4, string key5);
        Ice.BO.UD06ListDataSet GetList(string whereClause, int pageSize, int absolutePage, out bool morePages);
        Ice.BO.UD06DataSet GetRows(string whereClauseUD06, string whereClauseUD06Attch, int pageSize, int absolutePage, out bool morePages);
        void Update(Ice.BO.UD06DataSet ds);
        void GetNewUD06(Ice.BO.UD06DataSet ds, string key1, string key2, string key3, string key4);
        void GetNewUD06Attch(Ice.BO.UD06DataSet ds, string key1, string key2, string key3, string key4, string key5);
        void GetaNewUD06(Ice.BO.UD06DataSet ds);
    }
}
