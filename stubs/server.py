#!/usr/bin/env python3
"""Stand-in for the web sites the Download tab reads and downloads from (SDIO, TechPowerUp,
Wagnardsoft, 7-Zip, codecguide, java.com, upload.ee, GitHub, ...). Answers every URL the program
uses on ports 80 and 443 of this machine, with pages in the form the program parses and files it
builds itself: the stand-in installer (stubs/installer.cs, one build per version), zips for SDIO
and VCRedist, the gzip'd java.com feed, GitHub's release JSON.

  python3 stubs/server.py            serve the current versions
  python3 stubs/server.py --newer    serve newer versions of the nine programs Updates checks
  python3 stubs/server.py --prepare  only make the certificate and the builds, then exit

Everything made at run time (certificate authority, server certificate, builds, started.log) goes
to $WT_STUBS (default /tmp/wt-stubs). stubs/with-server points the host names at this machine and
trusts the certificate for one command.
"""
import gzip, http.server, io, json, os, ssl, subprocess, sys, threading, urllib.parse, zipfile

HERE = os.path.dirname(os.path.abspath(__file__))
RUN = os.environ.get("WT_STUBS", "/tmp/wt-stubs")
NEWER = "--newer" in sys.argv

# The nine programs Updates checks: (current, newer) versions.
V = {k: v[NEWER] for k, v in {
    "SDIO": ("1.12.17.757", "1.12.18.758"), "NVCleanstall": ("1.16.0", "1.17.0"),
    "DDU": ("18.0.9.0", "18.0.10.0"), "VCRedist": ("March 5th, 2024", "April 12th, 2024"),
    "7Zip": ("23.01", "24.08"), "KLite": ("18.0.5", "18.1.0"), "Java": ("8.0.4010.10", "8.0.4110.9"),
    "UXTheme": ("4.4.2", "4.4.3"), "Sandboxie": ("1.12.9", "1.13.0")}.items()}
Z7 = V["7Zip"].replace(".", "")
KL = V["KLite"].replace(".", "")
SBX = "https://github.com/sandboxie-plus/Sandboxie/releases/download/v%s/Sandboxie-Plus-%%s-v%s.exe" % (V["Sandboxie"], V["Sandboxie"])
UBI = "https://ubistatic3-a.akamaihd.net/orbit/launcher_installer/UbisoftConnectInstaller.exe"
DISCORD = "https://dl.discordapp.net/distro/app/stable/win/x86/1.0.9015/DiscordSetup.exe"
CLASSIC = "https://upload.ee/download/12996208/4b1f/ClassicShellSetup_4_3_1-ru.exe"
QTTAB = "https://upload.ee/download/12995950/9c2e/qttabbar-v1.5.0.0b2.msi"


def build(version):
    """The stand-in installer with this file version, built once into RUN."""
    exe = os.path.join(RUN, "installer-%s.exe" % version)
    if not os.path.exists(exe):
        src = os.path.join(RUN, "version-%s.cs" % version)
        with open(src, "w") as f:
            f.write('[assembly: System.Reflection.AssemblyFileVersion("%s")]\n' % version)
        subprocess.run(["mcs", "-nologo", "-target:winexe", "-r:System.Windows.Forms", "-r:System.Drawing",
                        "-out:" + exe, os.path.join(HERE, "installer.cs"), src], check=True, stdout=subprocess.DEVNULL)
    with open(exe, "rb") as f:
        return f.read()


def zipped(files):
    data = io.BytesIO()
    with zipfile.ZipFile(data, "w") as z:
        for name, content in files.items():
            z.writestr(name, content)
    return data.getvalue()


def certificate():
    """A certificate authority and a server certificate for every name in stubs/hosts."""
    if os.path.exists(os.path.join(RUN, "cert.pem")):
        return
    names = sorted({n for line in open(os.path.join(HERE, "hosts")) if line.strip() and not line.startswith("#")
                    for n in line.split()[1:] if n != "localhost"})
    ext = os.path.join(RUN, "ext.cnf")
    with open(ext, "w") as f:
        f.write("basicConstraints=CA:FALSE\nextendedKeyUsage=serverAuth\nsubjectAltName=" + ",".join("DNS:" + n for n in names) + "\n")
    def ssl_(*a):
        subprocess.run(["openssl"] + list(a), cwd=RUN, check=True, stdout=subprocess.DEVNULL, stderr=subprocess.DEVNULL)
    ssl_("req", "-x509", "-newkey", "rsa:2048", "-nodes", "-keyout", "ca.key", "-out", "ca.pem", "-days", "3650",
         "-subj", "/CN=Windows Tool stand-in CA", "-addext", "basicConstraints=critical,CA:TRUE",
         "-addext", "keyUsage=critical,keyCertSign,cRLSign")
    ssl_("req", "-newkey", "rsa:2048", "-nodes", "-keyout", "key.pem", "-out", "cert.csr", "-subj", "/CN=Windows Tool stand-in")
    ssl_("x509", "-req", "-in", "cert.csr", "-CA", "ca.pem", "-CAkey", "ca.key", "-CAcreateserial",
         "-out", "cert.pem", "-days", "825", "-extfile", "ext.cnf")


def pages():
    """(host, path) -> (content type, body) for GET; POST forms are answered in Handler."""
    exe = lambda v="1.0.0.0": ("application/octet-stream", build(v))
    html = lambda s: ("text/html; charset=utf-8", s.encode())
    sdio = build(V["SDIO"])
    date = V["VCRedist"]
    java = json.dumps({"items": [{"id": "COREFA37E773006D4BE183DB8D7F504C5718", "fields": {"json": {
        "win_x64_bundle": "249553", "win_offline_bundle": "249551", "secID": "c7a1f0b2e4d84f6a9b3c5d7e8f901234",
        "l8VersNumber": V["Java"]}, "list": []}}]}, separators=(",", ":"))
    release = lambda name, tag, assets: ("application/json", json.dumps({"name": name, "tag_name": tag, "assets": [{"browser_download_url": a} for a in assets]}).encode())
    tpu = lambda title: html('<html><head><title>TechPowerUp %s Download | TechPowerUp</title></head><body>\n'
                             '<span class="date">%s</span>\n<form action="" method="post">\n'
                             '    <input type="hidden" name="id" value="2745" />\n'
                             '    <button type="submit">Download</button>\n</form>\n</body></html>' % (title, date))
    return {
        ("www.glenn.delahoy.com", "/downloads/sdio/changelog.txt"): ("text/plain", ("Snappy Driver Installer Origin\n\nVersion %s \n - driver pack updates\n" % V["SDIO"]).encode()),
        ("www.glenn.delahoy.com", "/downloads/sdio/SDIO_%s.zip" % V["SDIO"]): ("application/zip", zipped({
            "SDIO_R%s.exe" % V["SDIO"].split(".")[-1]: sdio, "SDIO_x64_R%s.exe" % V["SDIO"].split(".")[-1]: sdio,
            "tools/SDI/sdi.cfg": "-showconsole\n"})),
        ("www.techpowerup.com", "/download/techpowerup-nvcleanstall/"): tpu("NVCleanstall %s" % V["NVCleanstall"]),
        ("www.techpowerup.com", "/download/visual-c-redistributable-runtime-package-all-in-one/"): tpu("Visual C++ Redistributable Runtimes All-in-One"),
        ("www.wagnardsoft.com", "/display-driver-uninstaller-DDU-"): html('<p>Display Driver Uninstaller (DDU) version %s | Released</p>' % V["DDU"]),
        ("www.wagnardsoft.com", "/DDU/download/DDU v%s.exe" % V["DDU"]): exe(V["DDU"]),
        ("download.microsoft.com", "/download/1/7/1/1718CCC4-6315-4D8E-9543-8E28A4E18C4C/dxwebsetup.exe"): exe("9.29.1974.0"),
        ("download.microsoft.com", "/download/8/4/A/84A35BF1-DAFE-4AE8-82AF-AD2AE20B6B14/directx_Jun2010_redist.exe"): exe("9.29.01974.10000"),
        ("www.7-zip.org", "/"): html('<P><B>Download 7-Zip %s (2024-06-14):</B></P>\n<TABLE>\n'
                                    '<TR><TD class="Item" align="center"><A href="a/7z%s.exe">Download</A></TD>\n<TD class="Item">.exe</TD>\n<TD class="Item">32-bit x86</TD></TR>\n'
                                    '<TR><TD class="Item" align="center"><A href="a/7z%s-x64.exe">Download</A></TD>\n<TD class="Item">.exe</TD>\n<TD class="Item">64-bit x64</TD></TR>\n</TABLE>' % (V["7Zip"], Z7, Z7)),
        ("www.7-zip.org", "/a/7z%s.exe" % Z7): exe(V["7Zip"]),
        ("www.7-zip.org", "/a/7z%s-x64.exe" % Z7): exe(V["7Zip"]),
        ("codecguide.com", "/download_k-lite_codec_pack_standard.htm"): html('<h2>K-Lite Codec Pack Standard</h2><p>Version %s</p>\n<table>'
            '<tr><td>HTTPS</td><td><a href="https://files2.codecguide.com/K-Lite_Codec_Pack_%s_Standard.exe">Server 1</a></td></tr></table>' % (V["KLite"], KL)),
        ("files2.codecguide.com", "/K-Lite_Codec_Pack_%s_Standard.exe" % KL): exe(V["KLite"]),
        ("www.java.com", "/content/published/api/v1.1/items"): ("application/json", gzip.compress(java.encode())),
        ("javadl.oracle.com", "/webapps/download/AutoDL"): exe(V["Java"]),
        ("upload.ee", "/files/12996208/ClassicShellSetup_4_3_1-ru.exe.html"): html('<a id="d_l" href="%s" onmouseover="window.status=\'\'">Download</a>' % CLASSIC),
        ("upload.ee", urllib.parse.urlparse(CLASSIC).path): exe("4.3.1.0"),
        ("upload.ee", "/files/12995950/qttabbar-v1.5.0.0b2.msi.html"): html('<a id="d_l" href="%s" onmouseover="window.status=\'\'">Download</a>' % QTTAB),
        ("upload.ee", urllib.parse.urlparse(QTTAB).path): exe("1.5.0.0"),
        ("tn123.org", "/fastpreview/FastPreview-x86_64-4.1.exe"): exe("4.1.0.0"),
        ("tn123.org", "/fastpreview/FastPreview-x86-4.1.exe"): exe("4.1.0.0"),
        ("mhoefs.eu", "/software_uxtheme.php"): html("<h1>UltraUXThemePatcher %s</h1>" % V["UXTheme"]),
        ("steamcdn-a.akamaihd.net", "/client/installer/SteamSetup.exe"): exe("3.0.0.0"),
        ("launcher-public-service-prod06.ol.epicgames.com", "/launcher/api/installer/download/EpicGamesLauncherInstaller.msi"): exe("1.3.80.0"),
        ("ubistatic3-a.akamaihd.net", urllib.parse.urlparse(UBI).path): exe("150.0.0.0"),
        ("dl.discordapp.net", urllib.parse.urlparse(DISCORD).path): exe("1.0.9015.0"),
        ("download.virtualbox.org", "/virtualbox/5.2.44/VirtualBox-5.2.44-139111-Win.exe"): exe("5.2.44.39111"),
        ("api.github.com", "/repos/sandboxie-plus/Sandboxie/releases/latest"): release("Release v" + V["Sandboxie"], "v" + V["Sandboxie"], [SBX % "x64", SBX % "x86"]),
        ("github.com", urllib.parse.urlparse(SBX % "x64").path): exe(V["Sandboxie"]),
        ("github.com", urllib.parse.urlparse(SBX % "x86").path): exe(V["Sandboxie"]),
        ("github.com", "/"): html("<html><body>GitHub</body></html>"),
        ("api.github.com", "/repos/Lanvetix/Site/releases/latest"): release(*["1.0.1" if NEWER else "1.0.0"] * 2, []),
        ("github.com", "/Lanvetix/Site/raw/main/files/Windows Tool.exe"): exe("1.0.1.0"),
        ("lanvetix.github.io", "/Site/history"): html("<html><body><h1>Windows Tool</h1><p>1.0.0</p></body></html>"),
    }


REDIRECTS = {("ubi.li", "/4vxt9"): UBI, ("discord.com", "/api/download"): DISCORD}


class Handler(http.server.BaseHTTPRequestHandler):
    def send(self, code, kind=None, body=b"", location=None):
        self.send_response(code)
        if location:
            self.send_header("Location", location)
        if kind:
            self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def key(self):
        url = urllib.parse.urlparse(self.path)
        return (self.headers.get("Host", "").split(":")[0], urllib.parse.unquote(url.path))

    def do_GET(self):
        key = self.key()
        if key in REDIRECTS:
            return self.send(302, location=REDIRECTS[key])
        if key in PAGES:
            return self.send(200, *PAGES[key])
        self.send(404, "text/plain", b"not found")

    def do_POST(self):
        key = self.key()
        form = urllib.parse.parse_qs(self.rfile.read(int(self.headers.get("Content-Length", 0))).decode())
        if key[0] == "www.techpowerup.com" and key in PAGES:
            if "server_id" not in form:
                return self.send(200, "text/html", ('<form method="post">\n' + "".join(
                    '<button type="submit" name="server_id" value="%s">\n    <img src="/flags/%s.png" alt="">\n'
                    '    <span class="server-name">TechPowerUp %s</span>\n    <span class="server-load">Server load: %s%%</span>\n</button>\n'
                    % x for x in (("20", "de", "DE", "85"), ("21", "us", "US", "12"))) + '</form>').encode())
            if "nvcleanstall" in key[1]:
                return self.send(200, "application/octet-stream", build(V["NVCleanstall"]))
            return self.send(200, "application/zip", zipped({"install_all.bat": build("1.0.0.0"),
                                                              "vcredist2015_2017_2019_2022_x64.exe": build("14.38.33135.0")}))
        if key == ("mhoefs.eu", "/software_count.php") and form.get("id") == ["Uxtheme"]:
            return self.send(200, "application/octet-stream", build(V["UXTheme"]))
        self.send(404, "text/plain", b"not found")

    def log_message(self, fmt, *args):
        sys.stderr.write("%s %s\n" % (self.headers.get("Host", "") if hasattr(self, "headers") else "", fmt % args))


if __name__ == "__main__":
    os.makedirs(RUN, exist_ok=True)
    certificate()
    build("1.0.0.0")
    PAGES = pages()
    if "--prepare" in sys.argv:
        sys.exit(0)
    http_ = http.server.ThreadingHTTPServer(("127.0.0.1", 80), Handler)
    https = http.server.ThreadingHTTPServer(("127.0.0.1", 443), Handler)
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(os.path.join(RUN, "cert.pem"), os.path.join(RUN, "key.pem"))
    https.socket = context.wrap_socket(https.socket, server_side=True)
    threading.Thread(target=http_.serve_forever, daemon=True).start()
    print("stand-in server on 127.0.0.1:80 and :443%s, files in %s" % (" (newer versions)" if NEWER else "", RUN), flush=True)
    https.serve_forever()
