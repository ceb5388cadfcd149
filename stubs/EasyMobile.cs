// Stand-in for the EasyMobile ads plug-in: gamecntroler only imports its namespace.
namespace EasyMobile { }
