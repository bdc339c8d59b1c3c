/*
 * STAND-IN for the DmsStorageType business object server (see MemoryService).
 */
using System.Data;
using System.Linq;
using Ice.BO;
using Ice.Common;
using Ice.Contracts;

namespace Ice.Proxy.BO
{
    public class DmsStorageTypeImpl : MemoryService<DmsStorageTypeSvcContract, DmsStorageTypeDataSet>, DmsStorageTypeSvcContract
    {
        protected override string[] Keys(string tableName) => new[] { "Company", "StorageType" };

        protected override void Validate(DataRow row)
        {
            if (Ice.BO.DmsStorageType.DmsStorageTypeSupport.StorageTypeDescLookup((int)row["StorageType"]) == "")
                throw new BusinessObjectException("A valid storage type is required.");
        }

        public DmsStorageTypeDataSet GetByID(int storageType)
            => ReadOne("DmsStorageType", Stored("DmsStorageType", "").Where(r => (int)r["StorageType"] == storageType));

        public void DeleteByID(int storageType) => Remove("DmsStorageType", r => (int)r["StorageType"] == storageType);

        public DmsStorageTypeDataSet GetRows(string whereClause, int pageSize, int absolutePage, out bool morePages)
            => Read(new DmsStorageTypeDataSet(), "DmsStorageType", Stored("DmsStorageType", whereClause), pageSize, absolutePage, out morePages);

        public void GetNewDmsStorageType(DmsStorageTypeDataSet ds)
            => NewRow(ds.DmsStorageType, ("TransferType", "S"), ("StorageTypeEnabled", true));
    }
}
