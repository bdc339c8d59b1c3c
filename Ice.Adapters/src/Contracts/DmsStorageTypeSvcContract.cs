/*
 * Declares the remote operations the storage-type adapter calls; a record is addressed by its
 * integer storage-type code.
 */
namespace Ice.Contracts
{
    public interface DmsStorageTypeSvcContract
    {
        Ice.BO.DmsStorageTypeDataSet GetByID(int storageType);
        void DeleteByID(int storageType);
        Ice.BO.DmsStorageTypeDataSet GetRows(string whereClause, int pageSize, int absolutePage, out bool morePages);
        void Update(Ice.BO.DmsStorageTypeDataSet ds);
        void GetNewDmsStorageType(Ice.BO.DmsStorageTypeDataSet ds);
    }
}
