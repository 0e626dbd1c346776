/*
 * Pairs one output number with an on or off action so the command can be queued.
 */
using RALVIZO.SELREREN.Managements.IoManagement;

namespace RALVIZO.SELREREN.Model
{
    class IoOutputModel
    {
        public IoAction IoAction;
        public IoNumber IoNumber;
    }
}
