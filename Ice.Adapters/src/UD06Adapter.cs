/*
 * Connects the client to the UD06 remote service through a proxy created in OnCreateImpl, and
 * routes the base adapter's fetch, list, paging, update and delete hooks to that proxy. Four
 * datasets are built lazily on first read: a full record set and a list set, each with a separate
 * copy for searches. The new-record methods fill the shared record dataset in place, and updates
 * and deletes both send that same dataset back to the service. Dispose releases the proxy and
 * drops every cached dataset.
 */
using System;
using System.Data;
using System.Reflection;
using Ice.Lib.Framework;
using Ice.Lib.Searches;
using Ice.Lib.Adapters;
using Ice.Bpm;
using Ice.Bpm.Context;
using Ice.BO;
using Ice.Contracts;
using Ice.Proxy.BO;
using Ice.Lib;

namespace Ice.Adapters
{
    public class UD06Adapter : EpiBaseAdapter, IEpiAdapter, ISearch
   {
      /// <summary>
      /// Service proxy shared by every call below; it stays null until OnCreateImpl runs and is
      /// reset to null by Dispose.
      /// </summary>
      private Ice.Proxy.BO.UD06Impl uD06BO;

      override protected string primaryTable { get {return "UD06";}}
      override protected string primaryColumn { get {return "Key1";}}
      override protected string startsWithColumn { get {return "Key1";}}
      override protected string like { get {return "";}}
      
      private Ice.BO.UD06DataSet _uD06Data;
      private Ice.BO.UD06DataSet _uD06DataSearch;

      public UD06Adapter(object Sender) : base(Sender)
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
            // Reads give null, and writes are silently dropped, while no proxy exists.
            get { return (uD06BO != null)? uD06BO.BpmContext : null; }
            set { if(uD06BO != null) uD06BO.BpmContext = value; }
        }

      private Ice.BO.UD06DataSet uD06Data
      {
         get
         {
            // Built on first access and then reused; the sender must be an ILaunch whose Session
            // is an Ice.Core.Session, or the casts throw.
            if (_uD06Data == null)
            {
               _uD06Data = new Ice.BO.UD06DataSet();
               ClassAttribute.ClassAttributeHandler.GetAttributes(_uD06Data, "UD06", "Ice.BO", (Ice.Core.Session)((ILaunch)sender).Session);
               setDSExtendedPropsForSecurity(_uD06Data);
            }
            return _uD06Data;
         }
         set {_uD06Data = value;}
      }

      public Ice.BO.UD06DataSet UD06Data
      {
         get { return uD06Data;}
      }

      private Ice.BO.UD06DataSet uD06DataSearch
      {
         get
         {
            // Kept apart from the main record dataset so search results do not overwrite the
            // record being edited.
            if (_uD06DataSearch == null)
            {
               _uD06DataSearch = new Ice.BO.UD06DataSet();
               ClassAttribute.ClassAttributeHandler.GetAttributes(_uD06DataSearch, "UD06", "Ice.BO", (Ice.Core.Session)((ILaunch)sender).Session);
               setDSExtendedPropsForSecurity(_uD06DataSearch);
            }
            return _uD06DataSearch;
         }
         set {_uD06DataSearch = value;}
      }

      override protected DataSet OnGetByID(params object[] parameters)
      {
         // The record key has exactly five parts; each must be a string or null, or the cast
         // throws.
         if (parameters.Length != 5)
         {
            throw new TargetParameterCountException();
         }
         return uD06BO.GetByID((System.String)parameters[0],(System.String)parameters[1],(System.String)parameters[2],(System.String)parameters[3],(System.String)parameters[4] );
      }

      override protected void OnDeleteByID(params object[] parameters)
      {
         if (parameters.Length != 5)
         {
            throw new TargetParameterCountException();
         }
         // Passes the same five key parts, in the same order, as OnGetByID.
         uD06BO.DeleteByID((System.String)parameters[0],(System.String)parameters[1],(System.String)parameters[2],(System.String)parameters[3],(System.String)parameters[4] );
      }

      override protected DataSet OnGetList(string whereClause, SearchOptions opts, out bool MorePages)
      {
         // Paging comes from the options, and the service reports through MorePages whether pages
         // remain after this one.
         return uD06BO.GetList(whereClause, opts.PageSize, opts.AbsolutePage, out MorePages);
      }

      override protected DataSet OnGetRows(SearchOptions opts, out bool MorePages, params string[] whereClauses)
      {
         // Exactly two where clauses are required, and they are passed to the service in the order
         // given.
         if (whereClauses.Length != 2)
         {
            throw new TargetParameterCountException();
         }
         return uD06BO.GetRows(whereClauses[0], whereClauses[1], opts.PageSize, opts.AbsolutePage, out MorePages);
      }

      override protected void OnUpdate()
      {
         // Sends the whole cached record dataset, so every pending change in it goes in one call.
         uD06BO.Update(uD06Data);
      }
        
      override protected void OnDelete()
      {
         // No separate delete call is made; deletion goes through the same Update of the record
         // dataset.
         uD06BO.Update(uD06Data);
      }
      public bool GetNewUD06(System.String key1,System.String key2,System.String key3,System.String key4)
      {
         bool bOk = true;
         try
         {
            // A false result from the before-hook skips the service call and the after-hook and
            // makes the method return false.
            if (OnBeforeAdapterMethod("GetNewUD06"))
            {
               // Adds the new row to the shared record dataset rather than returning a new one.
               uD06BO.GetNewUD06(uD06Data,key1,key2,key3,key4);
               OnAfterAdapterMethod("GetNewUD06");
            }
            else
            {
               bOk =  false;
            }
         }
         catch 
         {
            // The exception is rethrown, so a failure reaches the caller as an exception; false is
            // returned only when the before-hook declines.
            bOk = false;
            throw;
         }
         return bOk;
      }
      public bool GetNewUD06Attch(System.String key1,System.String key2,System.String key3,System.String key4,System.String key5)
      {
         bool bOk = true;
         try
         {
            if (OnBeforeAdapterMethod("GetNewUD06Attch"))
            {
               uD06BO.GetNewUD06Attch(uD06Data,key1,key2,key3,key4,key5);
               OnAfterAdapterMethod("GetNewUD06Attch");
            }
            else
            {
               bOk =  false;
            }
         }
         catch 
         {
            bOk = false;
            throw;
         }
         return bOk;
      }
      public bool GetaNewUD06()
      {
         bool bOk = true;
         try
         {
            // Unlike the two methods above, this call runs no before or after hooks.
            uD06BO.GetaNewUD06(uD06Data);
         }
         catch 
         {
            bOk = false;
            throw;
         }
         return bOk;
      }
       protected override void onBOConnect()
       {
       }
       protected override void onConstruct()
       {
       }

      protected override void setPrimarySearchFormName()
      {
          base.setPrimarySearchFormName();
      }

        public override string BusinessObjectName
        {
            get {return "Ice.BO.UD06"; }
        }

        public override object BusinessObject
        {
            get { return uD06BO; }
        }

        private Ice.BO.UD06ListDataSet uD06List
        {
         get
         {
            if (_uD06List == null)
            {
               _uD06List = new Ice.BO.UD06ListDataSet();
               ClassAttribute.ClassAttributeHandler.GetAttributes(_uD06List, "UD06", "Ice.BO", (Ice.Core.Session)((ILaunch)sender).Session);
               setDSExtendedPropsForSecurity(_uD06List);
            }
            return _uD06List;
         }
         set {_uD06List = value;}
        }

        public Ice.BO.UD06ListDataSet UD06List
        {
         get { return uD06List;}
        }
        
        private Ice.BO.UD06ListDataSet uD06ListSearch
        {
         get
         {
            if (_uD06ListSearch == null)
            {
               _uD06ListSearch = new Ice.BO.UD06ListDataSet();
               ClassAttribute.ClassAttributeHandler.GetAttributes(_uD06ListSearch, "UD06", "Ice.BO", (Ice.Core.Session)((ILaunch)sender).Session);
               setDSExtendedPropsForSecurity(_uD06ListSearch);
            }
            return _uD06ListSearch;
         }
         set {_uD06ListSearch = value;}
        }

        private Ice.BO.UD06ListDataSet _uD06List;
        private Ice.BO.UD06ListDataSet _uD06ListSearch;
              
        /// <summary>
        /// Derived from the service URI path by replacing each '/' with ':', so a path such as
        /// "a/b" gives "a:b".
        /// </summary>
        protected override string serviceNamespace { get { return Brironix.ServiceModel.Channels.ImplBase<Ice.Contracts.UD06SvcContract>.UriPath.Replace('/',':'); }}
              
        protected override void OnCreateImpl()
        {
            // Built from the current session and the same URI path used for serviceNamespace.
            uD06BO = WCFServiceSupport.CreateImpl<Ice.Proxy.BO.UD06Impl>(Session, Brironix.ServiceModel.Channels.ImplBase<Ice.Contracts.UD06SvcContract>.UriPath);
        }

        public override System.Data.DataSet GetCurrentSearchDataSet(SearchDataSetMode dsMode)
        {
            // Search callers get the separate search copies, not the datasets behind the current
            // record.
            if (dsMode == SearchDataSetMode.ListDataSet)
            {
                return uD06ListSearch;
            }
            else if (dsMode == SearchDataSetMode.DataSet)
            {
                return uD06DataSearch;
            }
            else
            {
                // Any other mode gets a new empty DataSet each time, which is never cached.
                return new DataSet();
            }
        }
        public override System.Data.DataSet GetCurrentDataSet(DataSetMode dsMode)
        {
            if (dsMode == DataSetMode.ListDataSet)
            {
                // Same selection as GetCurrentSearchDataSet, but returns the working datasets.
                return uD06List;
            }
            else if (dsMode == DataSetMode.DataSet)
            {
                return uD06Data;
            }
            else
            {
                return new DataSet();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Skipped when the proxy was never created or is already gone, which keeps a second
            // Dispose from disposing it again.
            if (disposing && uD06BO != null)
            {
                uD06BO.Dispose();
                // The cached datasets are cleared so a later read would rebuild them through the
                // lazy getters.
                _uD06Data = null;
                _uD06DataSearch = null;
                _uD06List = null;
                _uD06ListSearch = null;
                uD06BO = null;
            }
            // Reached on every path, including when the proxy step is skipped.
            base.Dispose(disposing);
        }
    }
}
