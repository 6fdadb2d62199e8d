// The data-access classes of BELLETIA.SQLDAL (SqlHelper, SystemProvider, FBProvider, BBSReplyProvider) are called by the global code without a using of their own.
global using BELLETIA.SQLDAL;
