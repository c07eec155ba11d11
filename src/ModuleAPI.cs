#define MEMORYDEBUG
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using log4net;

namespace Privevex.Noah.Modules
{
    public sealed partial class ModuleAPI : MarshalByRefObject
#if MEMORYDEBUG
        , IDisposable
#endif
    {
#if MEMORYDEBUG
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DisposePerform(bool disposing)
        {
            Object syncObject = null;
            bool syncLocked = false;
            try
            {
                if (DDAJBADPKCPFBOJFKPJMAMBBLEHGGDCFGKEF.IsDebugEnabled)
                {
                    DDAJBADPKCPFBOJFKPJMAMBBLEHGGDCFGKEF.Debug(FEAAODJKJONJAPHHFBGPLFHNBEFOMNNHADJJ + " 소멸자를 호출합니다.");
                }

                GADKHMLKKPGHFHBFGMGKAGOGNNOHBDJMAGCC = false;
                if (BFIFMKJIGLNAHLLIFHGEBFFBHIAIGKHHDEIC == false)
                {
                    if (disposing)
                    {
                        try
                        {
                            Monitor.Enter(syncObject = WorkContext.SyncRoot, ref syncLocked);
                            if (WorkContext.IsBusy)
                            {
                                try
                                {
                                    try
                                    {
                                        if (WorkContext.RefCounter != null)
                                        {
                                            WorkContext.RefCounter.DecreaseRefCount(WorkContext.ApiWorkCount, KEDODNIELKCNEMHEHNMAPBMONGPABDJHFANO);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        DDAJBADPKCPFBOJFKPJMAMBBLEHGGDCFGKEF.Error(ex);
                                        throw;
                                    }
                                }
                                finally
                                {
                                    WorkContext.EndWork();
                                }
                            }
                            if (DABNOPKDJHIIAFIEHLFLMLNDNPCMKMHOEPHD != null)
                            {
                                DABNOPKDJHIIAFIEHLFLMLNDNPCMKMHOEPHD.ModulePath =
                                DABNOPKDJHIIAFIEHLFLMLNDNPCMKMHOEPHD.EntryModule =
                                DABNOPKDJHIIAFIEHLFLMLNDNPCMKMHOEPHD.ConfigFile = null;
                            }
                        }
                        finally
                        {
                            if (syncLocked) Monitor.Exit(syncObject);
                        }
                    }

                    if (!IsApiLauncher)
                    {
                        if (DDAJBADPKCPFBOJFKPJMAMBBLEHGGDCFGKEF.IsDebugEnabled)
                        {
                            DDAJBADPKCPFBOJFKPJMAMBBLEHGGDCFGKEF.Debug(FLNNEAINEIPHLHNMFPBMOIGIHELCJIJKOBNB + "Release 모듈에서 정품을 실행함");
                        }
                    }
                    else
                    {
                        if (DDAJBADPKCPFBOJFKPJMAMBBLEHGGDCFGKEF.IsDebugEnabled)
                        {
                            DDAJBADPKCPFBOJFKPJMAMBBLEHGGDCFGKEF.DebugFormat("Release 모듈에서 AL을 실행함 [{0}]", new object[0]);
                        }
                    }
                    BFIFMKJIGLNAHLLIFHGEBFFBHIAIGKHHDEIC = true;

                }
                GC.Collect(2, GCCollectionMode.Forced);

            }
            catch (Exception ex)
            {
                if (!IsApiLauncher)
                {
                    DDAJBADPKCPFBOJFKPJMAMBBLEHGGDCFGKEF.Error(ex);
                }
                throw;
            }
            finally
            {
                if (!IsApiLauncher)
                {
                    if (DDAJBADPKCPFBOJFKPJMAMBBLEHGGDCFGKEF.IsDebugEnabled)
                    {
                        DDAJBADPKCPFBOJFKPJMAMBBLEHGGDCFGKEF.Debug(FLNNEAINEIPHLHNMFPBMOIGIHELCJIJKOBNB + " 소멸자가 외부에서 호출 되었는지 확인");
                    }
                }
            }
        }
#endif
    }
}
