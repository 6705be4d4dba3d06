// Stand-in for the Google Data API (Google.GData.*, Google.Contacts), which no registry here serves.
// The controllers import these namespaces and call nothing in them, so they stay empty.
namespace Google.GData.Client { }
namespace Google.GData.Extensions { }
namespace Google.GData.Contacts { }
namespace Google.Contacts { }
