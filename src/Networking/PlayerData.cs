/*
 * A player's stored document. The generated document metadata writes it as a five-element array
 * in the order PlayerId, Email, PasswordHash, Username, SessionVersion.
 */
using System;

namespace PelbeLio.Networking
{
    public class PlayerData
    {
        public Guid PlayerId { get; set; }

        public string Email { get; set; }

        public string PasswordHash { get; set; }

        public string Username { get; set; }

        public long SessionVersion { get; set; }
    }
}
