#!/usr/bin/env python3
"""Stand-in for the serial-to-TCP converter devices (and their boot loader) that TCConfig finds
and configures over UDP port 4915; the hardware cannot be had here.

It plays the devices named on its command line on 127.0.0.2 and answers what the program sends:
identify, restart, login, configuration, password, EEPROM and flash requests. A device restarts
into its boot loader while EEPROM cell 127 holds 0x00. Its RS232 and USB links are TCP sockets
that send back what arrives, as a loopback plug on the serial side would.

    python3 stubs/device.py --device mac=02-00-00-00-00-01,firmware=260,name=First,login=admin,password=secret,compat=1
"""
import argparse
import hashlib
import ipaddress
import socket
import struct
import threading

HOST = '127.0.0.2'
SETUP_PORT = 4915
MAGIC = bytes([0x18, 0x41, 0xC3, 0x66])
BROADCAST = b'\xff' * 6
LOOPBACK = ipaddress.ip_network('127.0.0.0/8')
FLASH_SIZE = 0x20000

# Message.RequestCodes and Message.ResultCodes; any other result is a failure to Programmer.
RESTART, IDENTIFY, SET_CONFIG, LOGIN, SET_PASSWORD, TESTLOGGEDON = 0, 1, 2, 3, 4, 5
INIT_CRYPTO, READ_FLASH, WRITE_FLASH, READ_EEPROM, WRITE_EEPROM = 0x20, 0x21, 0x22, 0x23, 0x24
NOERROR, LOGINREQUIRED, LOGINFAILED, FAILED = 0, 1, 2, 0xFF
REQUEST_NAMES = {RESTART: 'RESTART', IDENTIFY: 'IDENTIFY', SET_CONFIG: 'SET_CONFIG', LOGIN: 'LOGIN',
                 SET_PASSWORD: 'SET_PASSWORD', TESTLOGGEDON: 'TESTLOGGEDON', INIT_CRYPTO: 'INIT_CRYPTO',
                 READ_FLASH: 'READ_FLASH', WRITE_FLASH: 'WRITE_FLASH', READ_EEPROM: 'READ_EEPROM',
                 WRITE_EEPROM: 'WRITE_EEPROM'}

# PortIndex
SERVER0, SERVER1, CLIENT0, CLIENT1, V24, USB, NULL = 1, 2, 3, 4, 5, 6, 7


def password_hash(mac, login, password):
    return hashlib.md5(mac + login.encode('utf-8') + b'\0' + password.encode('utf-8')).digest()


def client_record(remote_ip, remote_port):
    """ConfigClient, 13 bytes: flags with AutoConnect in the top bit, connect and disconnect char,
    disconnect and keep-alive timeout, remote IP address and port."""
    return struct.pack('>BBBHH4sH', 0, 0, 0, 0, 0, socket.inet_aton(remote_ip), remote_port)


def default_config(index, mac, firmware, name):
    """TCPConvConfig: 83 bytes below firmware 260, 87 from 260 on, where USB carries VID and PID."""
    return (struct.pack('>BH6s4s', 3, firmware, mac, socket.inet_aton(HOST))
            + struct.pack('>B4s4s4s', 0, socket.inet_aton(HOST), socket.inet_aton('255.0.0.0'), bytes(4))
            + name.encode('utf-8')[:16].ljust(16, b'\0')
            + struct.pack('>HH', 5000 + 2 * index, 5001 + 2 * index)
            + client_record('127.0.0.1', 6000 + 2 * index) + client_record('127.0.0.1', 6001 + 2 * index)
            + bytes(2) + bytes(6 if firmware >= 260 else 2)
            + bytes([NULL, V24, USB, NULL, NULL, SERVER0, SERVER1]))


class Link(threading.Thread):
    """An RS232 or USB link: a TCP server on HOST (peer None) or a client of peer, trying again
    each second. It sends back what arrives."""

    def __init__(self, name, port, peer):
        super().__init__(daemon=True)
        self.name, self.peer = name, peer
        self.stopped = threading.Event()
        self.listener = None
        if peer is None:
            self.listener = socket.socket()
            self.listener.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
            self.listener.bind((HOST, port))
            self.listener.listen(1)
            self.listener.settimeout(0.5)
            print(f'{name}: listening on {HOST}:{port}', flush=True)
        self.start()

    def run(self):
        while not self.stopped.is_set():
            try:
                if self.listener:
                    conn = self.listener.accept()[0]
                else:
                    conn = socket.create_connection(self.peer, 1, (HOST, 0))
            except OSError:
                conn = None
            if conn:
                print(f'{self.name}: connected with {conn.getpeername()}', flush=True)
                self.loop_back(conn)
            if not self.listener:
                self.stopped.wait(1)

    def loop_back(self, conn):
        conn.settimeout(0.5)
        with conn:
            while not self.stopped.is_set():
                try:
                    data = conn.recv(1024)
                except socket.timeout:
                    continue
                except OSError:
                    break
                if not data:
                    break
                conn.sendall(data)
        print(f'{self.name}: connection closed', flush=True)

    def stop(self):
        self.stopped.set()
        self.join()
        if self.listener:
            self.listener.close()


class Device:
    def __init__(self, index, mac, firmware='260', name='TCPConv', login='admin', password='', compat='1'):
        self.mac = bytes.fromhex(mac.replace('-', ''))
        self.text = mac.upper()
        self.firmware = int(firmware, 0)
        self.config = default_config(index, self.mac, self.firmware, name)
        self.hash = password_hash(self.mac, login, password)
        self.eeprom = {120: int(compat, 0)}
        self.flash = {}
        self.key = b''
        self.links = []
        self.restart()

    def restart(self):
        self.restart_due = False
        self.boot = self.eeprom.get(127, 0xFF) == 0x00
        self.logged_in = False
        self.set_links()

    def set_links(self):
        for link in self.links:
            link.stop()
        self.links = []
        if self.boot:
            return
        config = self.config
        links = config[-7:]
        for label, source, server, client, server_at, client_at in (('V24', V24, SERVER0, CLIENT0, 42, 46),
                                                                    ('USB', USB, SERVER1, CLIENT1, 44, 59)):
            name = f'{self.text} {label}'
            try:
                if links[source] == server:
                    self.links.append(Link(name, struct.unpack_from('>H', config, server_at)[0], None))
                elif links[source] == client and config[client_at] & 0x80:
                    peer = (socket.inet_ntoa(config[client_at + 7:client_at + 11]),
                            struct.unpack_from('>H', config, client_at + 11)[0])
                    if ipaddress.ip_address(peer[0]) in LOOPBACK:
                        self.links.append(Link(name, None, peer))
                    else:
                        print(f'{name}: not connecting to {peer[0]}:{peer[1]}, outside 127.0.0.0/8', flush=True)
            except OSError as error:
                print(f'{name}: {error}', flush=True)

    def identify(self):
        if self.boot:
            return struct.pack('>BH6s4sBI', 4, self.firmware, self.mac, socket.inet_aton(HOST), 0, FLASH_SIZE)
        return self.config[:9] + socket.inet_aton(HOST) + self.config[13:]

    def handle(self, flags, request, data):
        """Returns the reply's flags, request, result and data, or None where none is due."""
        if not flags & 0x40:
            if request == IDENTIFY:
                return 0x00, request, NOERROR, self.identify()
            if request == RESTART:
                self.restart_due = True
                return 0x00, request, NOERROR, b''
            return None
        sequence = flags & 0x0F
        if sequence == 0:
            return 0x40, 0, NOERROR, data
        result, reply = self.connected_request(request, data)
        return 0x40 + sequence, request, result, reply

    def connected_request(self, request, data):
        login_required = self.firmware >= 260 and not self.boot
        if login_required and not self.logged_in and request not in (LOGIN, TESTLOGGEDON):
            return LOGINREQUIRED, b''
        memory = self.flash if request in (READ_FLASH, WRITE_FLASH) else self.eeprom
        if request == RESTART:
            self.restart_due = True
        elif request == SET_CONFIG:
            if self.boot or len(data) != len(self.config):
                return FAILED, b''
            self.config = data
            self.set_links()
        elif request == LOGIN:
            if data != self.hash:
                return LOGINFAILED, b''
            self.logged_in = True
        elif request == SET_PASSWORD:
            self.hash = data
        elif request == TESTLOGGEDON:
            return (NOERROR if self.logged_in or not login_required else LOGINREQUIRED), b''
        elif request == INIT_CRYPTO:
            self.key = data
        elif request in (READ_FLASH, READ_EEPROM):
            address, count = struct.unpack('>IH', data[:6])
            return NOERROR, bytes(memory.get(a, 0xFF) for a in range(address, address + count))
        elif request in (WRITE_FLASH, WRITE_EEPROM):
            address = struct.unpack('>I', data[:4])[0]
            for offset, value in enumerate(data[4:]):
                memory[address + offset] = value
        else:
            return FAILED, b''
        return NOERROR, b''


def main():
    parser = argparse.ArgumentParser(description='Stand-in for TCConfig\'s serial-to-TCP converter devices.')
    parser.add_argument('--device', action='append', required=True, metavar='KEY=VALUE,...',
                        help='a device: mac (required), firmware, name, login, password, compat')
    args = parser.parse_args()
    devices = [Device(index, **dict(item.split('=', 1) for item in spec.split(',')))
               for index, spec in enumerate(args.device)]

    udp = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    udp.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    udp.bind((HOST, SETUP_PORT))
    print(f'{len(devices)} device(s) on {HOST}:{SETUP_PORT}', flush=True)
    while True:
        packet, sender = udp.recvfrom(2048)
        if len(packet) < 19 or packet[:4] != MAGIC or not packet[16] & 0x80:
            continue
        for device in devices:
            if packet[10:16] not in (device.mac, BROADCAST):
                continue
            reply = device.handle(packet[16], packet[17], packet[19:])
            if reply:
                flags, request, result, data = reply
                udp.sendto(MAGIC + device.mac + packet[4:10] + bytes([flags, request, result]) + data, sender)
                name = 'CONNECT' if flags == 0x40 else REQUEST_NAMES.get(request, hex(request))
                print(f'{device.text} {name} result {result}', flush=True)
            if device.restart_due:
                device.restart()
                print(f'{device.text} restarted as {"boot loader" if device.boot else "device"}', flush=True)


if __name__ == '__main__':
    main()
