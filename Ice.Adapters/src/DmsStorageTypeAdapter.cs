/*
 * Connects the client to the DmsStorageType remote service through a proxy created in
 * OnCreateImpl, after UD06Adapter's pattern. The record dataset and its search copy are built
 * lazily; the list of this business object is its rows.
 */
using System;
using System.Data;
using System.Reflection;
using Ice.Lib.Framework;
using Ice.Lib.Searches;
using Ice.Lib.Adapters;
using Ice.Bpm.Context;
using Ice.Lib;

namespace Ice.Adapters
{
    public class DmsStorageTypeAdapter : EpiBaseAdapter, IEpiAdapter, ISearch
    {
        /// <summary>
        /// Proxy to the remote service; it is null until OnCreateImpl runs and again after Dispose,
        /// and every data call goes through it.
        /// </summary>
        private Ice.Proxy.BO.DmsStorageTypeImpl dmsStorageTypeBO;

        override protected string primaryTable { get {return "DmsStorageType";}}
        override protected string primaryColumn { get {return "StorageType";}}
        override protected string startsWithColumn { get {return "StorageTypeDesc";}}
        override protected string like { get {return "";}}

        /// <summary>
        /// Backing fields of the two lazily built datasets: the records being edited, and a
        /// separate copy handed to the search form.
        /// </summary>
        private Ice.BO.DmsStorageTypeDataSet _dmsStorageTypeData;
        private Ice.BO.DmsStorageTypeDataSet _dmsStorageTypeDataSearch;

        public DmsStorageTypeAdapter(object Sender) : base(Sender)
        {
        }

        protected override string searchFormName
        {
            get {return EpiString.GetString("DefaultSearchTitle");}
        }

        override protected void OnDispose()
        {
        }

        override protected void setDefaultSearchForm(SearchOptions opts)
        {
            oSearchForm = new BasicSearchForm();
            FormatGridColumns(opts);
        }

        override protected void OnSetExtendedPropsForSecurity()
        {
        }

        public override ContextDataSet BpmContext
        {
            // Before the proxy exists, the getter returns null and the setter drops the value, so
            // a context set too early is lost.
            get { return (dmsStorageTypeBO != null)? dmsStorageTypeBO.BpmContext : null; }
            set { if(dmsStorageTypeBO != null) dmsStorageTypeBO.BpmContext = value; }
        }

        private Ice.BO.DmsStorageTypeDataSet NewDataSet()
        {
            var dataSet = new Ice.BO.DmsStorageTypeDataSet();
            // The sender must be an ILaunch whose Session is an Ice.Core.Session, or the cast
            // throws. Both lazy datasets get the same class attributes and security properties
            // here.
            ClassAttribute.ClassAttributeHandler.GetAttributes(dataSet, "DmsStorageType", "Ice.BO", (Ice.Core.Session)((ILaunch)sender).Session);
            setDSExtendedPropsForSecurity(dataSet);
            return dataSet;
        }

        public Ice.BO.DmsStorageTypeDataSet DmsStorageTypeData
        {
            // Built on first read and reused afterwards; Dispose clears the field, so the next
            // read builds a fresh dataset.
            get { return _dmsStorageTypeData ?? (_dmsStorageTypeData = NewDataSet()); }
        }

        private Ice.BO.DmsStorageTypeDataSet dmsStorageTypeDataSearch
        {
            get { return _dmsStorageTypeDataSearch ?? (_dmsStorageTypeDataSearch = NewDataSet()); }
        }

        override protected DataSet OnGetByID(params object[] parameters)
        {
            if (parameters.Length != 1)
            {
                throw new TargetParameterCountException();
            }
            // Convert.ToInt32 accepts a boxed number or numeric text, so "5" and 5 both reach the
            // server as 5; text that is not a number throws FormatException.
            return dmsStorageTypeBO.GetByID(Convert.ToInt32(parameters[0]));
        }

        override protected void OnDeleteByID(params object[] parameters)
        {
            if (parameters.Length != 1)
            {
                throw new TargetParameterCountException();
            }
            dmsStorageTypeBO.DeleteByID(Convert.ToInt32(parameters[0]));
        }

        override protected DataSet OnGetList(string whereClause, SearchOptions opts, out bool MorePages)
        {
            // Paging comes from the search options: page size and absolute page pass straight
            // through, and the server sets MorePages.
            return dmsStorageTypeBO.GetRows(whereClause, opts.PageSize, opts.AbsolutePage, out MorePages);
        }

        override protected DataSet OnGetRows(SearchOptions opts, out bool MorePages, params string[] whereClauses)
        {
            if (whereClauses.Length != 1)
            {
                throw new TargetParameterCountException();
            }
            return dmsStorageTypeBO.GetRows(whereClauses[0], opts.PageSize, opts.AbsolutePage, out MorePages);
        }

        override protected void OnUpdate()
        {
            dmsStorageTypeBO.Update(DmsStorageTypeData);
        }

        override protected void OnDelete()
        {
            // Deletion is sent through Update with the whole record dataset, so the server applies
            // whatever row changes it holds, including rows marked deleted.
            dmsStorageTypeBO.Update(DmsStorageTypeData);
        }

        /// <summary>Reads every storage type of the company into the record dataset.</summary>
        public bool GetAllRows()
        {
            bool morePages;
            // Merge adds the server's rows to the record dataset instead of replacing what it
            // holds; the empty filter and zero page arguments go to GetRows unchanged.
            DmsStorageTypeData.Merge(dmsStorageTypeBO.GetRows("", 0, 0, out morePages));
            return true;
        }

        public bool GetNewDmsStorageType()
        {
            // When the before-method hook returns false, the server is not called and the after
            // hook does not run.
            if (!OnBeforeAdapterMethod("GetNewDmsStorageType"))
            {
                return false;
            }
            dmsStorageTypeBO.GetNewDmsStorageType(DmsStorageTypeData);
            OnAfterAdapterMethod("GetNewDmsStorageType");
            return true;
        }

        protected override void onBOConnect()
        {
        }

        protected override void onConstruct()
        {
        }

        public override string BusinessObjectName
        {
            get {return "Ice.BO.DmsStorageType"; }
        }

        public override object BusinessObject
        {
            get { return dmsStorageTypeBO; }
        }

        /// <summary>
        /// The service's URI path with its slashes turned into colons; for example, a/b becomes
        /// a:b.
        /// </summary>
        protected override string serviceNamespace { get { return Brironix.ServiceModel.Channels.ImplBase<Ice.Contracts.DmsStorageTypeSvcContract>.UriPath.Replace('/',':'); }}

        protected override void OnCreateImpl()
        {
            dmsStorageTypeBO = WCFServiceSupport.CreateImpl<Ice.Proxy.BO.DmsStorageTypeImpl>(Session, Brironix.ServiceModel.Channels.ImplBase<Ice.Contracts.DmsStorageTypeSvcContract>.UriPath);
        }

        public override System.Data.DataSet GetCurrentSearchDataSet(SearchDataSetMode dsMode)
        {
            // Only DataSet mode gets the search copy; any other mode gets a new empty DataSet.
            return dsMode == SearchDataSetMode.DataSet ? dmsStorageTypeDataSearch : new DataSet();
        }

        public override System.Data.DataSet GetCurrentDataSet(DataSetMode dsMode)
        {
            // List mode gets an empty DataSet, because this object has no separate list dataset;
            // every other mode gets the record dataset.
            return dsMode == DataSetMode.ListDataSet ? new DataSet() : (DataSet)DmsStorageTypeData;
        }

        protected override void Dispose(bool disposing)
        {
            // Cleanup runs only when disposing and a proxy exists, so a second Dispose skips it;
            // base.Dispose runs in every case.
            if (disposing && dmsStorageTypeBO != null)
            {
                dmsStorageTypeBO.Dispose();
                _dmsStorageTypeData = null;
                _dmsStorageTypeDataSearch = null;
                dmsStorageTypeBO = null;
            }
            base.Dispose(disposing);
        }
    }
}
