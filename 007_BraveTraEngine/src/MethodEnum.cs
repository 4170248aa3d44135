/*
 * Twelve named constants that take the default values 0 through 11 in declaration order, so
 * inserting or reordering members shifts the number behind every later member.
 */
namespace BraveTra.Engine
{
    /// <summary>服务方法名（成员名即 CreateWebService 使用的服务名）</summary>
    public enum MethodEnum
    {
        PROC_OR_GETLABDETAIL,
        PROC_OR_GETLABITEMBYDEPTCODE,
        PRO_OR_ADD_MANAGE_LINK,
        PRO_OR_ADD_DOC_PATIENT_SORTS,
        PRO_OR_DEL_MANAGE_LINK,
        PROC_OR_DEL_MANAGE_LINK_ALL,
        PRO_OR_GET_ALL_PATIENTS,
        PRO_OR_MANAGE_SERACH_DATE,
        PRO_OR_SER_MANAGER_LINK,
        PRO_OR_DEL_DOC_PATIENT_SORTS,
        PRO_OR_QUERY_DOC_PATIENT_SORTS,
        PRO_OR_UPDATE_DOC_PATIENT_SORTS
    }
}
