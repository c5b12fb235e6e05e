// Namespaces that first-commit files import but whose types the program does not have (the imports stay as written).
namespace JalveNor.dao { }
namespace JalveNor.controls { }
namespace JalveNor.controller { }
namespace JalveNor.controllers { }
namespace JalveNor.utils { }
namespace JalveNor.util { }
namespace JalveNor.model.helders { }
namespace JalveNor.classes { }
namespace JalveNor.Utilitarios { }
namespace JalveNor.tools { }
