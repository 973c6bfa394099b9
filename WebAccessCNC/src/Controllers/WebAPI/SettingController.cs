/*
 * Exposes HTTP POST endpoints that check whether a machine of a given controller family can be
 * reached, plus one endpoint that imports batches of configured devices into a project node. Each
 * discover action creates the matching vendor service in a using block, passes it the request body
 * and returns that service's result unchanged. The import action opens one ODBC connection and
 * gives the same DAO to a service for each vendor. It checks new device names against existing tag
 * names and against each other, then writes every non-empty device list inside a single
 * transaction. After the commit it runs node-level steps, starts the data core and returns an
 * access code, read from the node's ini file and encrypted.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Security;
using System.Web.Http;
using DatabaseManager;
using WebAccessCNC.Models;
using WebAccessCNC.Services;
using WebAccessCNC.Services.Interface;

namespace WebAccessCNC.Controllers.WebAPI
{
    /// <summary>
    /// Web API controller. Only ImportDB uses the injected services, and only to get the node root
    /// path; every discovery action builds its own vendor service.
    /// </summary>
    public class SettingController : ApiController
    {
        /// <summary>
        /// Read only in ImportDB, to locate the node root folder that holds bwserver.ini.
        /// </summary>
        private IServices _services;

        /// <summary>
        /// The constructor only stores the dependency. If null were passed, ImportDB would fail at
        /// the ini lookup inside its try block, after the commit has already run.
        /// </summary>
        public SettingController(IServices services)
        {
            _services = services;
        }

        /// <summary>
        /// 驗證 ZENRONEX 設備是否可以連線
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("api/setting/discover/ZENRONEX")]
        public DiscoverZENRONEXOutput DiscoverZENRONEXDevice([FromBody] DiscoverZENRONEXInput input)
        {
            // This default instance is always overwritten by the Discovery result before the
            // return. If Discovery throws, the exception leaves the action, so this object is
            // never sent.
            DiscoverZENRONEXOutput output = new DiscoverZENRONEXOutput();
            // The using block disposes the service whether Discovery returns or throws. The
            // parameterless constructor is used here, while ImportDB builds the same service types
            // around a shared DAO.
            using (ZENRONEXServices services = new ZENRONEXServices())
            {
                // There is no try/catch in any discovery action, so an exception from Discovery
                // propagates out to Web API instead of becoming a Result false body.
                output = services.Discovery(input);
            }

            return output;
        }

        /// <summary>
        /// 驗證 Brother 設備是否可以連線
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("api/setting/discover/brother")]
        public DiscoverBrotherOutput DiscoverBrotherDevice([FromBody] DiscoveBrotherInput input)
        {
            // Overwritten by the service result, as in every discovery action.
            DiscoverBrotherOutput output = new DiscoverBrotherOutput();

            // Disposed at the end of the block even if Discovery throws.
            using (BrotherServices services = new BrotherServices())
            {
                output = services.Discovery(input);
            }

            return output;
        }

        /// <summary>
        /// 驗證 MelraTix 設備是否可以連線
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("api/setting/discover/melratix")]
        public DiscoverMelraTixOutput DiscoverMelraTixDevice([FromBody] DiscoverMelraTixInput input)
        {
            DiscoverMelraTixOutput output = new DiscoverMelraTixOutput();

            // Same pattern: a short-lived service per request, with no shared DAO or connection.
            using (MelraTixServices services = new MelraTixServices())
            {
                output = services.Discovery(input);
            }

            return output;
        }

        /// <summary>
        /// 驗證 LNC 設備是否可以連線
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("api/setting/discover/lnc")]
        public DiscoverLNCOutput DiscoverLNCDevice([FromBody] DiscoverLNCInput input)
        {
            DiscoverLNCOutput output = new DiscoverLNCOutput();

            // The LNC service is created and disposed on every call, so nothing is reused between
            // discovery requests.
            using (LNCServices services = new LNCServices())
            {
                output = services.Discovery(input);
            }

            return output;
        }

        /// <summary>
        /// 驗證 HAAS 設備是否可以連線
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("api/setting/discover/haas")]
        public BaseDiscoverOutput<HaasDeviceInfo> DiscoverHAASDevice([FromBody] BaseDiscoverInput<HaasInfo> input)
        {
            // The later discovery actions use the generic BaseDiscoverInput and BaseDiscoverOutput
            // pair. The type parameters pick the device-info shape returned and the
            // connection-info shape read from the body.
            BaseDiscoverOutput<HaasDeviceInfo> output = new BaseDiscoverOutput<HaasDeviceInfo>();

            using (HaasServices services = new HaasServices())
            {
                // Both type arguments are spelled out. The first must match this action's declared
                // return type, and the second must match the body type, or the assignment will not
                // compile.
                output = services.Discovery<HaasDeviceInfo, HaasInfo>(input);
            }

            return output;
        }

        /// <summary>
        /// 驗證 Calleno 設備是否可以連線
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("api/setting/discover/calleno")]
        public BaseDiscoverOutput<CallenoDeviceInfo> DiscoverCallenoDevice([FromBody] BaseDiscoverInput<CallenoInfo> input)
        {
            BaseDiscoverOutput<CallenoDeviceInfo> output = new BaseDiscoverOutput<CallenoDeviceInfo>();

            using (CallenoServices services = new CallenoServices())
            {
                // Same generic call, typed for Calleno device and connection info.
                output = services.Discovery<CallenoDeviceInfo, CallenoInfo>(input);
            }

            return output;
        }

        /// <summary>
        /// 驗證 FRobot 設備是否可以連線
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("api/setting/discover/frobot")]
        public BaseDiscoverOutput<FRobotDeviceInfo> DiscoverFROBOTDevice([FromBody] BaseDiscoverInput<FRobotInfo> input)
        {
            BaseDiscoverOutput<FRobotDeviceInfo> output = new BaseDiscoverOutput<FRobotDeviceInfo>();

            using (FRobotServices services = new FRobotServices())
            {
                // The route segment is lower-case frobot. The URL comes from the Route attribute,
                // not from the method name.
                output = services.Discovery<FRobotDeviceInfo, FRobotInfo>(input);
            }

            return output;
        }

        /// <summary>
        /// 驗證 Okuma-L 設備是否可以連線
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("api/setting/discover/okuma/okumal")]
        public BaseDiscoverOutput<OkumalDeviceInfo> DiscoverOkumalDevice([FromBody] BaseDiscoverInput<OkumaInfo> input)
        {
            // Okuma-L and Okuma-M take the same OkumaInfo body. They differ only in the service
            // class and the device-info type returned.
            BaseDiscoverOutput<OkumalDeviceInfo> output = new BaseDiscoverOutput<OkumalDeviceInfo>();

            using (OkumalServices services = new OkumalServices())
            {
                // OkumalServices handles the request here, while the okumam route below uses
                // OkumamServices with the same input type.
                output = services.Discovery<OkumalDeviceInfo, OkumaInfo>(input);
            }

            return output;
        }

        /// <summary>
        /// 驗證 Okuma-M 設備是否可以連線
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("api/setting/discover/okuma/okumam")]
        public BaseDiscoverOutput<OkumamDeviceInfo> DiscoverOkumamDevice([FromBody] BaseDiscoverInput<OkumaInfo> input)
        {
            BaseDiscoverOutput<OkumamDeviceInfo> output = new BaseDiscoverOutput<OkumamDeviceInfo>();

            using (OkumamServices services = new OkumamServices())
            {
                // The input type is shared with the Okuma-L action, so one client form can post to
                // either route.
                output = services.Discovery<OkumamDeviceInfo, OkumaInfo>(input);
            }

            return output;
        }

        /// <summary>
        /// 驗證 Siemens S828D 設備是否可以連線
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("api/setting/discover/siemens/s828d")]
        public BaseDiscoverOutput<SiemensS828DDeviceInfo> DiscoverSiemensS828DDevice([FromBody] BaseDiscoverInput<SiemensInfo> input)
        {
            // The two Siemens actions share SiemensInfo as input and differ in the service and
            // output type, like the Okuma pair.
            BaseDiscoverOutput<SiemensS828DDeviceInfo> output = new BaseDiscoverOutput<SiemensS828DDeviceInfo>();

            using (SiemensS828DServices services = new SiemensS828DServices())
            {
                // Handled by the S828D service. The S840D route below sends the same body shape to
                // a different service.
                output = services.Discovery<SiemensS828DDeviceInfo, SiemensInfo>(input);
            }

            return output;
        }

        /// <summary>
        /// 驗證 Siemens S840D 設備是否可以連線
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("api/setting/discover/siemens/s840d")]
        public BaseDiscoverOutput<SiemensS840DDeviceInfo> DiscoverSiemensS840DDevice([FromBody] BaseDiscoverInput<SiemensInfo> input)
        {
            BaseDiscoverOutput<SiemensS840DDeviceInfo> output = new BaseDiscoverOutput<SiemensS840DDeviceInfo>();

            using (SiemensS840DServices services = new SiemensS840DServices())
            {
                // Handled by the S840D service, with the same input shape as the S828D action.
                output = services.Discovery<SiemensS840DDeviceInfo, SiemensInfo>(input);
            }

            return output;
        }

        /// <summary>
        /// 驗證 KukaUA 是否可以連線
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("api/setting/discover/kukaua")]
        public BaseDiscoverOutput<KukaUADeviceInfo> DiscoverKukaUADevice([FromBody] BaseDiscoverInput<KukaUAInfo> input)
        {
            BaseDiscoverOutput<KukaUADeviceInfo> output = new BaseDiscoverOutput<KukaUADeviceInfo>();

            using (KukaUAServices services = new KukaUAServices())
            {
                // Typed for KukaUA device and connection info. The output type must match the
                // declared return.
                output = services.Discovery<KukaUADeviceInfo, KukaUAInfo>(input);
            }

            return output;
        }

        /// <summary>
        /// 驗證 MitsuCNC 是否可以連線
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("api/setting/discover/MitsuCNC")]
        public BaseDiscoverOutput<MitsuCNCDeviceInfo> DiscoverMitsuCNCDevice([FromBody] BaseDiscoverInput<MitsuCNCInfo> input)
        {
            BaseDiscoverOutput<MitsuCNCDeviceInfo> output = new BaseDiscoverOutput<MitsuCNCDeviceInfo>();

            using (MitsuCNCServices services = new MitsuCNCServices())
            {
                // The route uses mixed case MitsuCNC. Matching of routes in Web API attribute
                // routing is not case-sensitive for the literal segments.
                output = services.Discovery<MitsuCNCDeviceInfo, MitsuCNCInfo>(input);
            }

            return output;
        }

        /// <summary>
        /// 驗證 HNC 是否可以連線
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("api/setting/discover/HNC")]
        public BaseDiscoverOutput<HNCDeviceInfo> DiscoverHNCDevice([FromBody] BaseDiscoverInput<HNCInfo> input)
        {
            BaseDiscoverOutput<HNCDeviceInfo> output = new BaseDiscoverOutput<HNCDeviceInfo>();

            using (HNCServices services = new HNCServices())
            {
                // Typed for HNC device and connection info.
                output = services.Discovery<HNCDeviceInfo, HNCInfo>(input);
            }

            return output;
        }

        /// <summary>
        /// 驗證 SinuUA 是否可以連線
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("api/setting/discover/SinuUA")]
        public BaseDiscoverOutput<SinuUADeviceInfo> DiscoverSiunUADevice([FromBody] BaseDiscoverInput<SinuUAInfo> input)
        {
            BaseDiscoverOutput<SinuUADeviceInfo> output = new BaseDiscoverOutput<SinuUADeviceInfo>();

            using (SinuUAServices services = new SinuUAServices())
            {
                // The URL is api/setting/discover/SinuUA from the Route attribute. The spelling of
                // the method name has no effect on the endpoint.
                output = services.Discovery<SinuUADeviceInfo, SinuUAInfo>(input);
            }

            return output;
        }

        /// <summary>
        /// 驗證 KND是否可以連線
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("api/setting/discover/KND")]
        public BaseDiscoverOutput<KNDDeviceInfo> DiscoverKNDDevice([FromBody] BaseDiscoverInput<KNDInfo> input)
        {
            BaseDiscoverOutput<KNDDeviceInfo> output = new BaseDiscoverOutput<KNDDeviceInfo>();

            using (KNDServices services = new KNDServices())
            {
                // Typed for KND device and connection info.
                output = services.Discovery<KNDDeviceInfo, KNDInfo>(input);
            }

            return output;
        }

        /// <summary>
        /// 驗證 Velvitra LSV2 是否可以連線
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("api/setting/discover/velvitra/LSV2")]
        public BaseDiscoverOutput<VelvitraLSV2DeviceInfo> DiscoverVelvitraLSV2Device([FromBody] BaseDiscoverInput<VelvitraInfo> input)
        {
            // The two Velvitra actions share VelvitraInfo as input and differ in the service and
            // output type.
            BaseDiscoverOutput<VelvitraLSV2DeviceInfo> output = new BaseDiscoverOutput<VelvitraLSV2DeviceInfo>();

            using (VelvitraLSV2Services services = new VelvitraLSV2Services())
            {
                // Handled by the LSV2 service. The LSV2_640 route below uses
                // VelvitraLSV2640Services with the same body type.
                output = services.Discovery<VelvitraLSV2DeviceInfo, VelvitraInfo>(input);
            }

            return output;
        }

        /// <summary>
        /// 驗證 Velvitra LSV2 640 是否可以連線
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("api/setting/discover/velvitra/LSV2_640")]
        public BaseDiscoverOutput<VelvitraLSV2640DeviceInfo> DiscoverVelvitraLSV2640Device([FromBody] BaseDiscoverInput<VelvitraInfo> input)
        {
            BaseDiscoverOutput<VelvitraLSV2640DeviceInfo> output = new BaseDiscoverOutput<VelvitraLSV2640DeviceInfo>();

            using (VelvitraLSV2640Services services = new VelvitraLSV2640Services())
            {
                // Handled by the 640 variant service, with the same input type as the plain LSV2
                // action.
                output = services.Discovery<VelvitraLSV2640DeviceInfo, VelvitraInfo>(input);
            }

            return output;
        }

        /// <summary>
        /// 驗證 Galvaro 是否可以連線
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("api/setting/discover/galvaro")]
        public BaseDiscoverOutput<GalvaroDeviceInfo> DiscoverGalvaroDevice([FromBody] BaseDiscoverInput<GalvaroInfo> input)
        {
            BaseDiscoverOutput<GalvaroDeviceInfo> output = new BaseDiscoverOutput<GalvaroDeviceInfo>();

            using (GalvaroServices services = new GalvaroServices())
            {
                // Typed for Galvaro device and connection info. This is the last discovery
                // endpoint before the import.
                output = services.Discovery<GalvaroDeviceInfo, GalvaroInfo>(input);
            }

            return output;
        }

        /// <summary>
        /// 匯入新專案
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("api/setting/import")]
        public ImportDBOutput ImportDB([FromBody] ImportDBInput input)
        {
            // This stays the returned object only when every device list is null or empty.
            // Otherwise each vendor ImportDB call replaces it, and the final Result and accesscode
            // are set on whichever object is current.
            ImportDBOutput output = new ImportDBOutput();

            // Connects through the ODBC data source named bwdb_access. One manager and one DAO are
            // shared by all services below, so their writes fall inside the single transaction
            // begun later.
            ISqlManager access = new OdbcSqlManager("DSN=bwdb_access");
            BwCfgDao dao = new BwCfgDao(access);

            // Every vendor service receives the same DAO instance. This is what lets one Commit or
            // Rollback cover all vendor lists in the request.
            MelraTixServices melraTixService = new MelraTixServices(dao);
            LNCServices lncService = new LNCServices(dao);
            BrotherServices brotherService = new BrotherServices(dao);
            ZENRONEXServices zenronexService = new ZENRONEXServices(dao);
            HaasServices haasService = new HaasServices(dao);
            CallenoServices callenoService = new CallenoServices(dao);
            FRobotServices frobotService = new FRobotServices(dao);
            OkumalServices okumalService = new OkumalServices(dao);
            OkumamServices okumamService = new OkumamServices(dao);
            SiemensS828DServices siemensS828DService = new SiemensS828DServices(dao);
            SiemensS840DServices siemensS840DService = new SiemensS840DServices(dao);
            KukaUAServices kukaUAService = new KukaUAServices(dao);
            MitsuCNCServices mitsuCNCService = new MitsuCNCServices(dao);
            HNCServices hncService = new HNCServices(dao);
            SinuUAServices sinuUAService = new SinuUAServices(dao);
            KNDServices kndService = new KNDServices(dao);
            VelvitraLSV2Services velvitraLSV2Service = new VelvitraLSV2Services(dao);
            VelvitraLSV2640Services velvitraLSV2640Service = new VelvitraLSV2640Services(dao);
            GalvaroServices galvaroService = new GalvaroServices(dao);

            // Set of taken names in normalized form, trimmed and lower-cased. It is seeded from
            // the existing tags, then grows with each new device name from the vendor lists in the
            // order they are processed below.
            HashSet<string> dupTagName = new HashSet<string>();

            try
            {
                // Open and BeginTransaction sit inside the try block. A failure here still reaches
                // the catch, which calls Rollback, and the finally block then calls Close.
                dao.Open();
                dao.BeginTransaction();

                /* 撈出目前所有的 TagName */
                List<TagVo> tagList = dao.GetAllTagData(input.ProjectName, input.NodeName, "b");
                // Existing tag names are normalized the same way as device names below, so the
                // comparison ignores case and surrounding spaces.
                foreach (var t in tagList)
                {
                    // If two existing tags normalize to the same name, HashSet.Add simply returns
                    // false and the second is ignored, so existing duplicates do not stop the
                    // import.
                    dupTagName.Add(t.TagName.Trim().ToLower());
                }

                // The MelraTix and LNC lists go to their services without being compared against
                // dupTagName, and their names are not added to it.
                if (input.MelraTixDeviceInfoList != null && input.MelraTixDeviceInfoList.Count > 0)
                {
                    // A false Result from a vendor import is turned into an exception carrying its
                    // SysMsg. Control jumps to the catch, which rolls back everything written so
                    // far in this request.
                    output = melraTixService.ImportDB(input.ProjectName, input.NodeName, input.MelraTixDeviceInfoList);
                    if (!output.Result) throw new Exception(output.SysMsg);
                }

                // Handled like MelraTix: there is no name check in this method, and only a
                // non-empty list is imported.
                if (input.LNCDeviceInfoList != null && input.LNCDeviceInfoList.Count > 0)
                {
                    output = lncService.ImportDB(input.ProjectName, input.NodeName, input.LNCDeviceInfoList);
                    if (!output.Result) throw new Exception(output.SysMsg);
                }

                if (input.brotherDeviceInfoList != null && input.brotherDeviceInfoList.Count > 0)
                {
                    // Only devices with IsExist false are checked. Existing devices keep their
                    // current names and are not added to the set, so re-sending them does not
                    // collide with their own tags.
                    foreach (var d in input.brotherDeviceInfoList)
                    {
                        if (!d.IsExist)
                        {
                            // Add returns false when the normalized name is already taken. For
                            // example, an existing tag "Mill01" and a new device " mill01 " both
                            // become "mill01", so the device is rejected. Two new devices with the
                            // same name in one request collide the same way.
                            bool isSuccess = dupTagName.Add(d.DeviceName.Trim().ToLower());
                            if (!isSuccess)
                            {
                                // This throws before this vendor's ImportDB runs, so nothing from
                                // this list is written. The catch also rolls back lists from
                                // earlier vendors in this request.
                                throw new Exception(string.Format(Resources.ErrorMessage.DuplicateDeviceName, d.DeviceName));
                            }
                        }
                    }

                    // The whole list is passed on, including devices with IsExist true. How those
                    // are handled is up to the service.
                    output = brotherService.ImportDB(input.ProjectName, input.NodeName, input.brotherDeviceInfoList);
                    if (!output.Result) throw new Exception(output.SysMsg);
                }

                if (input.ZENRONEXDeviceInfoList != null && input.ZENRONEXDeviceInfoList.Count > 0)
                {
                    foreach (var d in input.ZENRONEXDeviceInfoList)
                    {
                        if (!d.IsExist)
                        {
                            // Names taken by earlier lists in this request, such as Brother
                            // devices, are already in the set. A clash across vendors is therefore
                            // reported against the vendor that is processed later.
                            bool isSuccess = dupTagName.Add(d.DeviceName.Trim().ToLower());
                            if (!isSuccess)
                            {
                                throw new Exception(string.Format(Resources.ErrorMessage.DuplicateDeviceName, d.DeviceName));
                            }
                        }
                    }

                    // As with every vendor, output is replaced here, and a failure aborts the
                    // remaining lists.
                    output = zenronexService.ImportDB(input.ProjectName, input.NodeName, input.ZENRONEXDeviceInfoList);
                    if (!output.Result) throw new Exception(output.SysMsg);
                }

                if (input.HaasDeviceInfoList != null && input.HaasDeviceInfoList.Count > 0)
                {
                    foreach (var d in input.HaasDeviceInfoList)
                    {
                        if (!d.IsExist)
                        {
                            // Same normalized check for Haas devices. The message shows the device
                            // name as sent, not the trimmed lower-case key.
                            bool isSuccess = dupTagName.Add(d.DeviceName.Trim().ToLower());
                            if (!isSuccess)
                            {
                                throw new Exception(string.Format(Resources.ErrorMessage.DuplicateDeviceName, d.DeviceName));
                            }
                        }
                    }

                    // Generic ImportDB, typed by the device-info class carried in this list.
                    output = haasService.ImportDB<HaasDeviceInfo>(input.ProjectName, input.NodeName, input.HaasDeviceInfoList);
                    if (!output.Result) throw new Exception(output.SysMsg);
                }

                if (input.CallenoDeviceInfoList != null && input.CallenoDeviceInfoList.Count > 0)
                {
                    foreach (var d in input.CallenoDeviceInfoList)
                    {
                        if (!d.IsExist)
                        {
                            // Calleno names join the same set, so they must differ from every
                            // existing tag and from all earlier new devices.
                            bool isSuccess = dupTagName.Add(d.DeviceName.Trim().ToLower());
                            if (!isSuccess)
                            {
                                throw new Exception(string.Format(Resources.ErrorMessage.DuplicateDeviceName, d.DeviceName));
                            }
                        }
                    }

                    // Imported only after every new Calleno name in the list has passed the check.
                    output = callenoService.ImportDB<CallenoDeviceInfo>(input.ProjectName, input.NodeName, input.CallenoDeviceInfoList);
                    if (!output.Result) throw new Exception(output.SysMsg);
                }

                if (input.FRobotDeviceInfoList != null && input.FRobotDeviceInfoList.Count > 0)
                {
                    foreach (var d in input.FRobotDeviceInfoList)
                    {
                        if (!d.IsExist)
                        {
                            // FRobot names are checked the same way.
                            bool isSuccess = dupTagName.Add(d.DeviceName.Trim().ToLower());
                            if (!isSuccess)
                            {
                                throw new Exception(string.Format(Resources.ErrorMessage.DuplicateDeviceName, d.DeviceName));
                            }
                        }
                    }

                    // Generic import typed for FRobot device info.
                    output = frobotService.ImportDB<FRobotDeviceInfo>(input.ProjectName, input.NodeName, input.FRobotDeviceInfoList);
                    if (!output.Result) throw new Exception(output.SysMsg);
                }

                if (input.OkumalDeviceInfoList != null && input.OkumalDeviceInfoList.Count > 0)
                {
                    foreach (var d in input.OkumalDeviceInfoList)
                    {
                        if (!d.IsExist)
                        {
                            // Okuma-L and Okuma-M lists are checked separately but against the one
                            // shared set, so an L device and an M device cannot share a name.
                            bool isSuccess = dupTagName.Add(d.DeviceName.Trim().ToLower());
                            if (!isSuccess)
                            {
                                throw new Exception(string.Format(Resources.ErrorMessage.DuplicateDeviceName, d.DeviceName));
                            }
                        }
                    }

                    // Generic import typed for Okuma-L device info.
                    output = okumalService.ImportDB<OkumalDeviceInfo>(input.ProjectName, input.NodeName, input.OkumalDeviceInfoList);
                    if (!output.Result) throw new Exception(output.SysMsg);
                }

                if (input.OkumamDeviceInfoList != null && input.OkumamDeviceInfoList.Count > 0)
                {
                    foreach (var d in input.OkumamDeviceInfoList)
                    {
                        if (!d.IsExist)
                        {
                            // An Okuma-M name clashing with an Okuma-L name above is rejected
                            // here.
                            bool isSuccess = dupTagName.Add(d.DeviceName.Trim().ToLower());
                            if (!isSuccess)
                            {
                                throw new Exception(string.Format(Resources.ErrorMessage.DuplicateDeviceName, d.DeviceName));
                            }
                        }
                    }

                    // Generic import typed for Okuma-M device info.
                    output = okumamService.ImportDB<OkumamDeviceInfo>(input.ProjectName, input.NodeName, input.OkumamDeviceInfoList);
                    if (!output.Result) throw new Exception(output.SysMsg);
                }

                if (input.SiemensS828DDeviceInfoList != null && input.SiemensS828DDeviceInfoList.Count > 0)
                {
                    foreach (var d in input.SiemensS828DDeviceInfoList)
                    {
                        if (!d.IsExist)
                        {
                            // The Siemens S828D and S840D lists also share the set, so names must
                            // be unique across both models.
                            bool isSuccess = dupTagName.Add(d.DeviceName.Trim().ToLower());
                            if (!isSuccess)
                            {
                                throw new Exception(string.Format(Resources.ErrorMessage.DuplicateDeviceName, d.DeviceName));
                            }
                        }
                    }

                    // Generic import typed for S828D device info.
                    output = siemensS828DService.ImportDB<SiemensS828DDeviceInfo>(input.ProjectName, input.NodeName, input.SiemensS828DDeviceInfoList);
                    if (!output.Result) throw new Exception(output.SysMsg);
                }

                if (input.SiemensS840DDeviceInfoList != null && input.SiemensS840DDeviceInfoList.Count > 0)
                {
                    foreach (var d in input.SiemensS840DDeviceInfoList)
                    {
                        if (!d.IsExist)
                        {
                            // An S840D device named like an S828D device above fails here.
                            bool isSuccess = dupTagName.Add(d.DeviceName.Trim().ToLower());
                            if (!isSuccess)
                            {
                                throw new Exception(string.Format(Resources.ErrorMessage.DuplicateDeviceName, d.DeviceName));
                            }
                        }
                    }

                    // Generic import typed for S840D device info.
                    output = siemensS840DService.ImportDB<SiemensS840DDeviceInfo>(input.ProjectName, input.NodeName, input.SiemensS840DDeviceInfoList);
                    if (!output.Result) throw new Exception(output.SysMsg);
                }

                if (input.KukaUADeviceInfoList != null && input.KukaUADeviceInfoList.Count > 0)
                {
                    foreach (var d in input.KukaUADeviceInfoList)
                    {
                        if (!d.IsExist)
                        {
                            // KukaUA names are checked against everything collected so far.
                            bool isSuccess = dupTagName.Add(d.DeviceName.Trim().ToLower());
                            if (!isSuccess)
                            {
                                throw new Exception(string.Format(Resources.ErrorMessage.DuplicateDeviceName, d.DeviceName));
                            }
                        }
                    }

                    // Generic import typed for KukaUA device info.
                    output = kukaUAService.ImportDB<KukaUADeviceInfo>(input.ProjectName, input.NodeName, input.KukaUADeviceInfoList);
                    if (!output.Result) throw new Exception(output.SysMsg);
                }

                if (input.MitsuCNCDeviceInfoList != null && input.MitsuCNCDeviceInfoList.Count > 0)
                {
                    foreach (var d in input.MitsuCNCDeviceInfoList)
                    {
                        if (!d.IsExist)
                        {
                            // MitsuCNC names are checked the same way.
                            bool isSuccess = dupTagName.Add(d.DeviceName.Trim().ToLower());
                            if (!isSuccess)
                            {
                                throw new Exception(string.Format(Resources.ErrorMessage.DuplicateDeviceName, d.DeviceName));
                            }
                        }
                    }

                    // Generic import typed for MitsuCNC device info.
                    output = mitsuCNCService.ImportDB<MitsuCNCDeviceInfo>(input.ProjectName, input.NodeName, input.MitsuCNCDeviceInfoList);
                    if (!output.Result) throw new Exception(output.SysMsg);
                }

                if (input.HNCDeviceInfoList != null && input.HNCDeviceInfoList.Count > 0)
                {
                    foreach (var d in input.HNCDeviceInfoList)
                    {
                        if (!d.IsExist)
                        {
                            // HNC names are checked the same way.
                            bool isSuccess = dupTagName.Add(d.DeviceName.Trim().ToLower());
                            if (!isSuccess)
                            {
                                throw new Exception(string.Format(Resources.ErrorMessage.DuplicateDeviceName, d.DeviceName));
                            }
                        }
                    }

                    // Generic import typed for HNC device info.
                    output = hncService.ImportDB<HNCDeviceInfo>(input.ProjectName, input.NodeName, input.HNCDeviceInfoList);
                    if (!output.Result) throw new Exception(output.SysMsg);
                }

                if (input.SinuUADeviceInfoList != null && input.SinuUADeviceInfoList.Count > 0)
                {
                    foreach (var d in input.SinuUADeviceInfoList)
                    {
                        if (!d.IsExist)
                        {
                            // SinuUA names are checked the same way.
                            bool isSuccess = dupTagName.Add(d.DeviceName.Trim().ToLower());
                            if (!isSuccess)
                            {
                                throw new Exception(string.Format(Resources.ErrorMessage.DuplicateDeviceName, d.DeviceName));
                            }
                        }
                    }

                    // Generic import typed for SinuUA device info.
                    output = sinuUAService.ImportDB<SinuUADeviceInfo>(input.ProjectName, input.NodeName, input.SinuUADeviceInfoList);
                    if (!output.Result) throw new Exception(output.SysMsg);
                }

                if (input.KNDDeviceInfoList != null && input.KNDDeviceInfoList.Count > 0)
                {
                    foreach (var d in input.KNDDeviceInfoList)
                    {
                        if (!d.IsExist)
                        {
                            // KND names are checked the same way.
                            bool isSuccess = dupTagName.Add(d.DeviceName.Trim().ToLower());
                            if (!isSuccess)
                            {
                                throw new Exception(string.Format(Resources.ErrorMessage.DuplicateDeviceName, d.DeviceName));
                            }
                        }
                    }

                    // Unlike the neighbouring calls, this one passes no explicit type argument.
                    output = kndService.ImportDB(input.ProjectName, input.NodeName, input.KNDDeviceInfoList);
                    if (!output.Result) throw new Exception(output.SysMsg);
                }

                if (input.VelvitraLSV2DeviceInfoList != null && input.VelvitraLSV2DeviceInfoList.Count > 0)
                {
                    foreach (var d in input.VelvitraLSV2DeviceInfoList)
                    {
                        if (!d.IsExist)
                        {
                            // The two Velvitra lists share the set, so LSV2 and LSV2 640 devices
                            // need distinct names.
                            bool isSuccess = dupTagName.Add(d.DeviceName.Trim().ToLower());
                            if (!isSuccess)
                            {
                                throw new Exception(string.Format(Resources.ErrorMessage.DuplicateDeviceName, d.DeviceName));
                            }
                        }
                    }

                    // Generic import typed for LSV2 device info.
                    output = velvitraLSV2Service.ImportDB<VelvitraLSV2DeviceInfo>(input.ProjectName, input.NodeName, input.VelvitraLSV2DeviceInfoList);
                    if (!output.Result) throw new Exception(output.SysMsg);
                }

                if (input.VelvitraLSV2640DeviceInfoList != null && input.VelvitraLSV2640DeviceInfoList.Count > 0)
                {
                    foreach (var d in input.VelvitraLSV2640DeviceInfoList)
                    {
                        if (!d.IsExist)
                        {
                            // An LSV2 640 name that matches an LSV2 device above is rejected here.
                            bool isSuccess = dupTagName.Add(d.DeviceName.Trim().ToLower());
                            if (!isSuccess)
                            {
                                throw new Exception(string.Format(Resources.ErrorMessage.DuplicateDeviceName, d.DeviceName));
                            }
                        }
                    }

                    // Generic import typed for LSV2 640 device info.
                    output = velvitraLSV2640Service.ImportDB<VelvitraLSV2640DeviceInfo>(input.ProjectName, input.NodeName, input.VelvitraLSV2640DeviceInfoList);
                    if (!output.Result) throw new Exception(output.SysMsg);
                }

                if (input.GalvaroDeviceInfoList != null && input.GalvaroDeviceInfoList.Count > 0)
                {
                    foreach (var d in input.GalvaroDeviceInfoList)
                    {
                        if (!d.IsExist)
                        {
                            // Galvaro is the last list checked, so its names are compared against
                            // all tags and all new devices from every earlier vendor.
                            bool isSuccess = dupTagName.Add(d.DeviceName.Trim().ToLower());
                            if (!isSuccess)
                            {
                                throw new Exception(string.Format(Resources.ErrorMessage.DuplicateDeviceName, d.DeviceName));
                            }
                        }
                    }

                    // If this import fails, all earlier vendor lists are rolled back along with
                    // it.
                    output = galvaroService.ImportDB<GalvaroDeviceInfo>(input.ProjectName, input.NodeName, input.GalvaroDeviceInfoList);
                    if (!output.Result) throw new Exception(output.SysMsg);
                }

                // Reached only when every non-empty list passed the name check and imported with
                // Result true. Every step after this line runs after Commit; if one throws, the
                // catch still calls Rollback and returns Result false.
                dao.Commit();

                // These node-level calls go through the MelraTix service instance but take only
                // the project and node names. They run even when no MelraTix devices were
                // imported.
                melraTixService.ArrangeScadaNode(input.ProjectName, input.NodeName);
                melraTixService.CopyViewDaqFiles(input.ProjectName, input.NodeName);
                melraTixService.DownloadNode(input.ProjectName, input.NodeName);

                /* 自動啟動 Datacore */
                melraTixService.StartDatacore(input.ProjectName, input.NodeName);

                /* 讀取授權碼，並加密後在回給看版 */
                var iniFilePath = System.IO.Path.Combine(_services.getNodeRootPath(), "bwserver.ini");
                // The code is read from the security section, key code, of bwserver.ini under the
                // node root path.
                string accesscode = WebAccessSDK.IniHelper.INIGetStringValue(iniFilePath, "security", "code", "");
                String encryptAccessCode;
                // An empty or null code skips encryption, and the response carries an empty access
                // code.
                if (String.IsNullOrEmpty(accesscode))
                {
                    accesscode = "";
                    encryptAccessCode = "";
                }
                else
                {
                    // Only the encrypted form is put into output. The plain code read from the ini
                    // file is not returned.
                    WEBDOBJLib.webdraw webdraw = new WEBDOBJLib.webdraw();
                    encryptAccessCode = webdraw.GetStringEncryption(accesscode);
                }

                // Set explicitly so that a default-constructed output, the case where every list
                // was empty, also reports success.
                output.Result = true;
                output.accesscode = encryptAccessCode;
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, goes to the explorer log.
                // The response carries the message and the stack trace in separate fields.
                logger.Error(ex.ToString());
                // Rolls back the shared transaction, so lists from all vendors written in this
                // request are discarded together.
                dao.Rollback();
                output.Result = false;
                output.SysMsg = ex.Message;
                output.Stack = ex.StackTrace;
            }
            finally
            {
                // Runs on both success and failure, closing the shared ODBC connection once per
                // request.
                dao.Close();
            }

            // The object is returned as a normal response body in both outcomes, so callers must
            // read Result and SysMsg to detect a failure.
            return output;


        }

        /// <summary>
        /// Static logger shared by all controller instances and used only in ImportDB's catch
        /// block.
        /// </summary>
        private static Logger logger = LogManager.GetLogger("explorer");
    }
}
