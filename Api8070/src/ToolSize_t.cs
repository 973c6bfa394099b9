/*
 * Tool sizes numbered 0 to 3, with TOOL_SMALL as the zero default.
 */
namespace Api8070
{
    public enum ToolSize_t
    {
        TOOL_SMALL = 0,
        TOOL_MEDIUM = 1,
        TOOL_LARGE = 2,
        TOOL_CUSTOM = 3,
    }
}
