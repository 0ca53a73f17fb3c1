/*
 * Declares queries for the application's version, name and location.
 */
using System;

namespace SelvoTro.Calmedor.Services
{
    public interface IApplicationService
    {
        Version GetCurrentVersion();

        string GetApplicationName();

        string GetApplicationLocation();
    }
}
